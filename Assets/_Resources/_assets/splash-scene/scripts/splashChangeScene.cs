/*
 * Leaves the splash screen when a start choice is made. Both entry methods disable eventsControl,
 * set every splash animator's transition to false and load Scene00 after 1.7 seconds. Awake caches
 * the animators and the audio source, so each referenced object needs its component.
 */
using UnityEngine;
using System.Collections;

public class splashChangeScene : MonoBehaviour
{
    public GameObject eventsControl;    
    public GameObject sphereFade;
    public GameObject comeBackMsg;
    public GameObject comeBackPsychoMsg;
    public GameObject buttonStart;
    public GameObject buttonStartPsycho;
    public GameObject title;
    public GameObject titlePsycho;
    public GameObject audioManager;
    
    private Animator sphereFadeAnimator;
    private Animator comeBackMsgAnimator;
    private Animator comeBackPsychoMsgAnimator;
    private Animator titleAnimator;
    private Animator titlePsychoAnimator;
    private AudioSource audioSource;

    void Awake()
    {
        sphereFadeAnimator = sphereFade.GetComponent<Animator>();
        comeBackMsgAnimator = comeBackMsg.GetComponent<Animator>();
        comeBackPsychoMsgAnimator = comeBackPsychoMsg.GetComponent<Animator>();
        titleAnimator = title.GetComponent<Animator>();
        titlePsychoAnimator = titlePsycho.GetComponent<Animator>();
        audioSource = audioManager.GetComponent<AudioSource>();
    }


    /// <summary>
    /// Plays the audio manager's clip, then runs the same transition as greenLightPsycho, which
    /// skips the sound.
    /// </summary>
    void greenLight()
    {
        Debug.Log("SELECTED!!!!");
        audioSource.Play();
        StartCoroutine(changeScene());        
    }
	
    void greenLightPsycho()
    {
        StartCoroutine(changeScene());        
    }	

    IEnumerator changeScene()
    {
       
        // eventsControl is switched off before the animators are reset, so it no longer runs
        // during the closing transition.
        eventsControl.SetActive(false);
        comeBackMsgAnimator.SetBool("transition", false);
        comeBackPsychoMsgAnimator.SetBool("transition", false);
        titlePsychoAnimator.SetBool("transition", false);
        titleAnimator.SetBool("transition", false);        
        sphereFadeAnimator.SetBool("transition", false);
        // The pause gives the reversed animations time to play before Scene00 replaces this scene.
        yield return new WaitForSeconds(1.7f);
        Application.LoadLevel("Scene00");
    }
}
