/*
 * Shows the local date, time and minutes since midnight once in the attached UI Text. Awake reads
 * the clock as strings, and Start parses hour and minute and writes the label.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class timeShow : MonoBehaviour {
			
		private string theTime;
		private string theDate;
		private string theHour;
		private string theMinute;
		private int eventTime = 960;
		private int minute;
		private int hour;
		private int totalMinutes;
		
		private Text text;
    
		void Awake() {
			text = GetComponent<Text>();
			theDate = DateTime.Now.ToString("MM/dd/yyyy");
			theTime = DateTime.Now.ToString("HH:mm");
			theHour = DateTime.Now.ToString("HH");
			theMinute = DateTime.Now.ToString("mm");
			
		}
		
		void Start() {
			minute = int.Parse(theMinute);
			hour = int.Parse(theHour);
			// For example, 16:05 gives 5 + 16 * 60 = 965.
			totalMinutes = minute + (hour * 60);
			Debug.Log("Current time in minutes: " + totalMinutes);
			
			text.text = "Date: "+ theDate +" Time: "+ theTime + " Total: "+ totalMinutes;
		}
	
		void Update() {
		}
		
		
	
}
