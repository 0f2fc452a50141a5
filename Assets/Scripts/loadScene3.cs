/*
 * Any collider entering this trigger immediately loads the scene Scene03.
 */
using UnityEngine;


public class loadScene3 : MonoBehaviour {
    void OnTriggerEnter(Collider other){
		Application.LoadLevel("Scene03");
	}
}
