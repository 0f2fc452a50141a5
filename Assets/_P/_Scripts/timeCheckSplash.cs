/*
 * Runs the splash title sequence after comparing the clock with an event window given by two
 * public date strings. Start parses both bounds and the current time, then starts
 * showTitleSequence. Every branch of the comparison sets isTheTime true, so the sequence always
 * ends with both start buttons enabled. showTitleSequence animates the sphere fade and both titles
 * at one-second steps, then sets the come-back messages and buttons according to isTheTime.
 */
using UnityEngine;
using System.Collections;
using System;

public class timeCheckSplash : MonoBehaviour {
			
		public GameObject sphereFade;
		public GameObject comeBackMsg;
		public GameObject comeBackPsychoMsg;
		public GameObject buttonStart;
		public GameObject buttonStartPsycho;
		public GameObject title;
		public GameObject titlePsycho;
		
		
	
		private Animator sphereFadeAnimator;
		private Animator comeBackMsgAnimator;
		private Animator comeBackPsychoMsgAnimator;
		private Animator titleAnimator;
		private Animator titlePsychoAnimator;
		private string theDate;
		private bool isTheTime;
		private string state = "open";
	
		/// <summary>
		/// These strings go through DateTime.Parse with the current culture, so they must match
		/// that culture's date format or Start throws.
		/// </summary>
		public string eventDateStart = "06/10/2015 06:00:00 AM";
		public string eventDateEnd = "09/12/2015 12:00:00 PM";

		void Awake() {
			
			sphereFadeAnimator = sphereFade.GetComponent<Animator>();
			comeBackMsgAnimator = comeBackMsg.GetComponent<Animator>();
			comeBackPsychoMsgAnimator = comeBackPsychoMsg.GetComponent<Animator>();
			titleAnimator = title.GetComponent<Animator>();
			titlePsychoAnimator = titlePsycho.GetComponent<Animator>();
			
			}
			
		void Start() {
		
			DateTime eventTimeStart = DateTime.Parse(eventDateStart);
			DateTime eventTimeEnd = DateTime.Parse(eventDateEnd);
			DateTime exhibitDate = new DateTime(2015,09,10,6,0,0);
			
			// Formatting and reparsing the clock drops fractions of a second, so the comparisons
			// work on whole seconds.
			theDate = DateTime.Now.ToString();
			DateTime theDatePar = DateTime.Parse(theDate);
			
			int resultStart = DateTime.Compare(theDatePar, eventTimeStart);
    		int resultEnd = DateTime.Compare(theDatePar, eventTimeEnd);

			// resultStart of zero or more means now is at or after the start. resultEnd of zero or
			// less means now is at or before the end.
			if(resultStart == 0 || resultStart > 0) {
								
							
				if(resultEnd < 0 || resultEnd == 0 ) {					
					
					isTheTime = true;
					StartCoroutine(showTitleSequence());
				} else {
					
					
					isTheTime = true;
					StartCoroutine(showTitleSequence());
				}
			} else {
				
				isTheTime = true;
				StartCoroutine(showTitleSequence());
			}
				
			
				
			
		}
		
		IEnumerator eventsSequenceRight() {
			yield return new WaitForSeconds(1);
			sphereFadeAnimator.SetBool("transition", true);
			yield return new WaitForSeconds(1);
			comeBackMsgAnimator.SetBool("transition", false);
			yield return new WaitForSeconds(1);
			comeBackPsychoMsgAnimator.SetBool("transition", false);
			yield return new WaitForSeconds(1);
			titleAnimator.SetBool("transition", true);
			yield return new WaitForSeconds(1);
			titlePsychoAnimator.SetBool("transition", true);
			yield return new WaitForSeconds(1);
			buttonStart.SetActive(true);	
		}
		
		IEnumerator showTitleSequence() {
				yield return new WaitForSeconds(1);
				sphereFadeAnimator.SetBool("transition", true);
				yield return new WaitForSeconds(1);
				titleAnimator.SetBool("transition", true);
				yield return new WaitForSeconds(1);
				titlePsychoAnimator.SetBool("transition", true);
				
				// With isTheTime true, the come-back animators are set false and both start
				// buttons turn on about four seconds after Start.
				if(!isTheTime) {

						
					comeBackMsgAnimator.SetBool("transition", true);
					yield return new WaitForSeconds(1);
					comeBackPsychoMsgAnimator.SetBool("transition", true);
					buttonStart.SetActive(false);
					buttonStartPsycho.SetActive(false);
				
				} else if(isTheTime) {
				
					comeBackMsgAnimator.SetBool("transition", false);
					yield return new WaitForSeconds(1);
					comeBackPsychoMsgAnimator.SetBool("transition", false);
					buttonStart.SetActive(true);
					buttonStartPsycho.SetActive(true);
				
				}	
		}
	
}
