/*
 * Moves this object each frame from device acceleration. On Escape it sets the static Back flag
 * and pause.pauseEnabled, so OnGUI draws a confirmation box. Cancel clears both flags, while Quit
 * resets the shared game statics and loads the Menu scene.
 */
using System;
using UnityEngine;
public class Accelerometer : MonoBehaviour
{
	public float speed = 13.0f;
	public static bool Back;
	void OnGUI(){
		if (Back){
			GUI.Box (new Rect (Screen.width / 2 -130, 1 * Screen.height / 3 + 105, 285, 110),"<size=16>Are you sure?</size>");
			GUI.backgroundColor = Color.white;
			if (GUI.Button (new Rect (Screen.width / 2 -115, 1 * (Screen.height / 3) + 130, 120, 60), "<color=white><size=20>Cancel</size></color>" )) {
				pause.pauseEnabled = false;
				Back = false;
			}
			if (GUI.Button (new Rect (Screen.width / 2 + 20, 1 * (Screen.height / 3) + 130, 120, 60), "<color=white><size=20>Quit</size></color>" )) {
				pause.pauseEnabled = false;
				// Quit must reset the static score, coins, hp, speed bands and shield, or the next
				// run starts with old values.
				ScrollingScriptFull.score = 0;
				ScrollingScriptFull.bonus = 0;
				HealthScript.hp = 1;
				MoveScript.lastBoostedBand = 0;
				HealthScript.Shield = false;
				GenerateShield.ShieldprefabRate = 10f;
				Back = false;
				Application.LoadLevel("Menu");
			}
		}

	}

	void Update ()
	{
		var movement = Vector3.zero;
		movement.x = Input.acceleration.x;
		// The y reading only counts at -3.5 or below; any higher value leaves vertical movement at
		// zero.
		if (Input.acceleration.y <= -3.5) {
			movement.y = Input.acceleration.y;
		}
		// Capping the length at 1 bounds the speed: (0.5, -4) becomes a unit vector, so the object
		// moves at most 13 units per second.
		if (movement.sqrMagnitude > 1f)
			movement.Normalize ();
		movement *= Time.deltaTime;

		transform.Translate (movement * speed);
		
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Back = true;
			pause.pauseEnabled = true;
		}
	}
}
