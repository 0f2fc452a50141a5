/*
 * Any collider entering this trigger immediately loads the scene Scene01.
 */
using UnityEngine;


public class loadScene1 : MonoBehaviour {
    void OnTriggerEnter(Collider other){
		Application.LoadLevel("Scene01");
	}
}
