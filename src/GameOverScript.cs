/*
 * Draws the game-over screen from shared statics: coin points, the total PlayerScript.ScoreBonus
 * and the stored high score. It also offers Retry and Back buttons. Retry, Back and Escape each
 * zero score and bonus, set hp to 1 and set lastBoostedBand to 0 before loading a scene. Retry
 * reloads Scene1, and the other two load Menu.
 */
using UnityEngine;
public class GameOverScript : MonoBehaviour {

	public Texture retryBtnTexture,backBtnTexture;
	void OnGUI(){
		GUI.Label (new Rect (Screen.width / 2 -40, Screen.height/2 - 310, 300, 50),"<color=red><size=24>Coins x 25</size> </color>");
		// Coin points are bonus times 25, so 4 coins show 100.
		GUI.Label (new Rect (Screen.width / 2 -40, Screen.height/2 - 280, 300, 50), "<color=red><size=24>" + (ScrollingScriptFull.bonus*25)+"</size></color>");
		GUI.Label (new Rect (Screen.width / 2 -40, Screen.height/2 - 230, 300, 50),"<color=red><size=24>Total Score</size> </color>");
		// ScoreBonus is set in PlayerScript.OnDestroy as score plus bonus times 25, for example
		// 1200 + 4 × 25 = 1300.
		GUI.Label (new Rect (Screen.width / 2 -40, Screen.height/2 - 200, 300, 50),"<color=red><size=24>" + (PlayerScript.ScoreBonus)+"</size></color>");

		GUI.Label (new Rect (Screen.width / 2 - 50, Screen.height/2 + 150, 130, 50),"<color=red><size=24>High Score</size> </color>");

		// PlayerScript rereads highScore from PlayerPrefs after saving any new record.
		GUI.Label (new Rect (Screen.width / 2 - 50, Screen.height/2 + 180, 300, 50),"<color=red><size=24>" + (PlayerScript.highScore)+"</size></color>");

		GUI.backgroundColor = Color.white;
		// Retry and Back both reset the shared statics before loading, because they outlive the
		// scene; hp goes back to 1 and the enemies' speed bands start again.
		if (GUI.Button (new Rect (Screen.width / 2 - 110, 1 * (Screen.height / 3) + 130, 120, 60),retryBtnTexture )) {
			ScrollingScriptFull.score = 0;
			ScrollingScriptFull.bonus = 0;
			HealthScript.hp = 1;
			MoveScript.lastBoostedBand = 0;
			Application.LoadLevel("Scene1");
		}
		if (GUI.Button (new Rect (Screen.width / 2 + 15, 1 * (Screen.height / 3) + 130, 120, 60),backBtnTexture )) {
			ScrollingScriptFull.score = 0;
			ScrollingScriptFull.bonus = 0;
			HealthScript.hp = 1;
			MoveScript.lastBoostedBand = 0;
			Application.LoadLevel("Menu");
		}
	}

	void Start(){
		// Keeps the screen from dimming while this scene is open.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}

	void Update(){
		if (Input.GetKeyDown (KeyCode.Escape)) {
			ScrollingScriptFull.score = 0;
			ScrollingScriptFull.bonus = 0;
			HealthScript.hp = 1;
			MoveScript.lastBoostedBand = 0;
			Application.LoadLevel("Menu");
		}
	}
}
