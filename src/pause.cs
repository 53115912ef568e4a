/*
 * Draws a Pause/Resume toggle and applies its state every GUI pass: pausing zeroes the time scale
 * and sets the scrolling pause flag and Accelerometer.Back, while resuming reverses all three.
 */
using UnityEngine;

public class pause : MonoBehaviour {
    public static bool pauseEnabled;

	void OnGUI () {
			
	   GUI.Box (new Rect(Screen.width - 95,60, 80, 45), string.Empty);
	   
	   if (pauseEnabled == true) {
	   pauseEnabled = GUI.Toggle(new Rect(Screen.width -92,71, 67, 30), pauseEnabled,"<size=14>Resume</size>"); 
	   // OnGUI keeps running at time scale 0, so the Resume toggle stays clickable.
	   Time.timeScale = 0;
	  
	  ScrollingScriptFull.pause = true;
	 
	  
	   if(!Accelerometer.Back)
	  Accelerometer.Back =true;
	  
	}
	   
     else {
		pauseEnabled = GUI.Toggle(new Rect(Screen.width -92, 71, 67, 30),pauseEnabled,"<size=14>Pause</size>");
		Time.timeScale = 1;
		ScrollingScriptFull.pause = false;
		
		if(Accelerometer.Back)
		Accelerometer.Back = false;
		
		}
	
	}
	
}
