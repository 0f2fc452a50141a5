/*
 * Any collider entering this trigger immediately loads the EndCredits scene.
 */
using UnityEngine;


public class loadSplashScene : MonoBehaviour {
    void OnTriggerEnter(Collider other){
		Application.LoadLevel("EndCredits");
	}
}
