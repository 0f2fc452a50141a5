/*
 * Decides at startup whether the device clock has reached a fixed event day and minute, then plays
 * one of two timed message sequences before loading SceneSplash. Awake caches the animators and
 * snapshots the clock as strings. Start turns hour and minute into minutes since midnight and
 * picks the coroutine from the date and those minutes. Both sequences show the logo for six
 * seconds and then the chosen message for six, about fourteen seconds before the scene changes.
 */
using UnityEngine;
using System.Collections;
using System;

public class timeCheckIntro : MonoBehaviour {
			
		public GameObject rightTimeMsg;
		public GameObject wrongTimeMsg;
		public GameObject allaTorLogo;
	
		private Animator rightTimeAnimator;
		private Animator wrongTimeAnimator;
		private Animator allaTorLogoAnimator;
		
		private string theTime;
		private string theDate;
		private string theHour;
		private string theMinute;
		/// <summary>
		/// Compared with totalMinutes, which counts minutes since midnight on the matching date.
		/// </summary>
		private int eventTime = 1010;
		private int minute;
		private int hour;
		private int totalMinutes;
		private bool isTheTime;
		

		void Awake() {
			
			rightTimeAnimator = rightTimeMsg.GetComponent<Animator>();
			wrongTimeAnimator = wrongTimeMsg.GetComponent<Animator>();
			allaTorLogoAnimator = allaTorLogo.GetComponent<Animator>();
			theDate = DateTime.Now.ToString("MM/dd/yyyy");
			theTime = DateTime.Now.ToString("HH:mm");
			theHour = DateTime.Now.ToString("HH");
			theMinute = DateTime.Now.ToString("mm");
			
		}
		
		void Start() {
			minute = int.Parse(theMinute);
			hour = int.Parse(theHour);
			totalMinutes = minute + (hour * 60);
			Debug.Log("Current time in minutes: " + totalMinutes);
						
			if(theDate != "05/14/2015") {
				Debug.Log("es la fecha erronea: " + theDate);
				isTheTime = false;
				StartCoroutine(eventsSequenceWrong());	
			}
			
			if(theDate == "05/14/2015") {				
				// Example: on the matching date at 16:49, totalMinutes is 1009. That is below
				// 1010, so the wrong-time sequence plays; from 1010 on, the right-time one plays.
				if(totalMinutes < eventTime) {
					Debug.Log("Day Right but Hour Wrong");
					isTheTime = false;
					StartCoroutine(eventsSequenceWrong());
				} else {
					Debug.Log("Day Right and Hour Right!!!");
					isTheTime = true;
					StartCoroutine(eventsSequenceRight());	
				}									
			}
		}
	
		void Update() {
		}
		
		/// <summary>
		/// The logo turns on after 1 s and off at 7 s. The message then shows until 13 s, and the
		/// next scene loads at 14 s.
		/// </summary>
		IEnumerator eventsSequenceWrong() {
			yield return new WaitForSeconds(1);
			allaTorLogoAnimator.SetBool("transition", true);
			yield return new WaitForSeconds(6);
			allaTorLogoAnimator.SetBool("transition", false);
			yield return new WaitForSeconds(0);
			wrongTimeAnimator.SetBool("transition", true);
			yield return new WaitForSeconds(6);
			wrongTimeAnimator.SetBool("transition", false);
			yield return new WaitForSeconds(1);
			Application.LoadLevel("SceneSplash");	
		}
		
		IEnumerator eventsSequenceRight() {
			yield return new WaitForSeconds(1);
			allaTorLogoAnimator.SetBool("transition", true);
			yield return new WaitForSeconds(6);
			allaTorLogoAnimator.SetBool("transition", false);
			yield return new WaitForSeconds(0);
			rightTimeAnimator.SetBool("transition", true);
			yield return new WaitForSeconds(6);
			rightTimeAnimator.SetBool("transition", false);
			yield return new WaitForSeconds(1);
			Application.LoadLevel("SceneSplash");	
		}
		
	
}
