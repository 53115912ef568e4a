/*
 * Main menu: Play loads Scene1, Score loads the highScore scene, and Exit or Escape quits the
 * application.
 */
using UnityEngine;

public class MenuScript : MonoBehaviour
{
	PlayerScript player;
	public Texture playBtnTexture,scoreBtnTexture,exitBtnTexture;
	void OnGUI(){
		// The buttons stack vertically around two thirds of the way down the screen, and the
		// else-if chain handles at most one click per OnGUI pass.
		Rect RectPlay = new Rect (Screen.width /2 - 45, 2 * Screen.height/3 - 100, 90, 60);
		Rect RectScore = new Rect (Screen.width /2 - 75, 2 * Screen.height/3 - 30, 145, 60);
		Rect RectExit = new Rect (Screen.width /2 - 45, 2 * Screen.height/3 + 40, 90, 60);
		//play Btn
		if (GUI.Button(RectPlay, playBtnTexture)) {
			Application.LoadLevel("Scene1");
		}//score Btn
		else if (GUI.Button(RectScore, scoreBtnTexture)) {
			Application.LoadLevel("highScore");
		}//exit Btn
		else if (GUI.Button(RectExit, exitBtnTexture)) {
			Application.Quit();
		}
	
	}

	void Start(){
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}

	void Update(){
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.Quit();
		}
	}
}
