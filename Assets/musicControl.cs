/*
 * On wake, destroys the first active object named "music", if one exists.
 */
using System;
using UnityEngine;

[Serializable]
public class musicControl : MonoBehaviour
{
	public virtual void Awake()
	{
		GameObject delete = GameObject.Find("music");

		// Unity's bool conversion is false when Find found nothing.
		if (delete)
			Destroy(delete);
	}
}
