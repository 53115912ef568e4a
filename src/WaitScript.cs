using UnityEngine;

public class WaitScript : MonoBehaviour {
	
	//stay in the current scene for 4 seconds then continue to game over screen
	
   	public float speed = 8f;
	public float countdown = 4.0f;
	
	// Use this for initialization
	void Start () {
	
		
	}
	
	// Update is called once per frame
	void Update () {
	
	
	}
	
	
	void FixedUpdate()
	{
		
		// Inside FixedUpdate, deltaTime is the fixed step, so this counts 4 seconds of scaled game
		// time.
		countdown -= Time.deltaTime;
		if (countdown <= 0.0f)
		 {
         Application.LoadLevel("GameOver");
         }
		}
		
		
	}
