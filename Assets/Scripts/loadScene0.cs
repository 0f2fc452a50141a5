/*
 * Any collider entering this trigger logs a message and loads Scene00.
 */
using UnityEngine;


public class loadScene0 : MonoBehaviour {
    void OnTriggerEnter(Collider other){
		Debug.Log("COlision!!!");
		Application.LoadLevel("Scene00");
	}
}
