/*
 * Plays a timed splash intro. After one second the sphere fade animates, after two the title and
 * turn-back objects animate, and after three either the come-back message or the start button
 * appears. Animators are cached in Awake, so every referenced object except buttonStart must carry
 * an Animator.
 */
using UnityEngine;
using System.Collections;

public class timeCheckSplashFake : MonoBehaviour {
			
		public GameObject sphereFade;
		public GameObject comeBackMsg;
		public GameObject buttonStart;
		public GameObject title;
		public GameObject turnBack;
		
	
		private Animator sphereFadeAnimator;
		private Animator comeBackMsgAnimator;
		private Animator titleAnimator;
		private Animator turnBackAnimator;
		private bool isTheTime;

		void Awake() {
			
			sphereFadeAnimator = sphereFade.GetComponent<Animator>();
			comeBackMsgAnimator = comeBackMsg.GetComponent<Animator>();
			titleAnimator = title.GetComponent<Animator>();
			turnBackAnimator = turnBack.GetComponent<Animator>();
			
			}
		
		void Start() {
			
			StartCoroutine(showTitleSequence());
						
		}
		
				
		IEnumerator showTitleSequence() {
				yield return new WaitForSeconds(1);
				sphereFadeAnimator.SetBool("transition", true);
				yield return new WaitForSeconds(1);
				titleAnimator.SetBool("transition", true);
				turnBackAnimator.SetBool("transition", true);
				yield return new WaitForSeconds(1);
				
				// isTheTime is never assigned in this class, so it keeps its default false and the
				// come-back message branch runs.
				if(!isTheTime) {
		
						
					comeBackMsgAnimator.SetBool("transition", true);
				
				} else if(isTheTime) {
				
					comeBackMsgAnimator.SetBool("transition", false);
					buttonStart.SetActive(true);	
				}	
		}
	
}
