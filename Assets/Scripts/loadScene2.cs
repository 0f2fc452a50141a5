/*
 * Any collider entering this trigger immediately loads the scene Scene02.
 */
using UnityEngine;


public class loadScene2 : MonoBehaviour {
    void OnTriggerEnter(Collider other){
		Application.LoadLevel("Scene02");
	}
}
