using UnityEngine;

// Player Script
// The player uses the Rigidbody2D component to move around
// The player script is being used to move the player up,down, right, left
// and to set boundaries.
public class PlayerScript : MonoBehaviour
{
    // 2-D Vector properties
    public Vector2 speed = new Vector2(15, 15);
    // Store the movement and the component
    private Vector2 movement;
	public static int ScoreBonus;
	public static int highScore;
	private bool yes;
    private Animator anim;
    int option;

    // Use this for initialization
   
    void Start ()
    {
				anim = GetComponent<Animator>(); 
				anim.SetBool("Car",true);
				anim.SetBool("Shield",false);
	
	}
	
	/// <summary>
	/// When the car is destroyed the final total is saved: score plus coins times 25. Example: 1500
	/// points and 4 coins give 1600.
	/// </summary>
	void OnDestroy(){
		highScore = getHighScore();
		ScoreBonus = ScrollingScriptFull.score + (ScrollingScriptFull.bonus *25);
		// The stored best is only overwritten by a higher total; it reads as 0 before any save.
		if (ScoreBonus > highScore) {
						setHighScore(ScoreBonus);
				}
		// Read back so the game over screen shows the stored value.
		highScore = getHighScore();
	}

	void setHighScore(int Score){
		PlayerPrefs.SetInt("HighScore", Score);
		PlayerPrefs.Save();
	}
	int getHighScore(){ 
		return PlayerPrefs.GetInt("HighScore");
	}
    void Update()
    {
				//Boundary checks so that player can never cross
				if (transform.position.x <=-3.6){
						transform.position =new Vector2(-3.6f,transform.position.y);
					}
				if (transform.position.x >=3.6){
						transform.position =new Vector2(3.6f,transform.position.y);
				}
				float inputX = Input.GetAxis ("Horizontal");
				float inputY = Input.GetAxis ("Vertical");

				// Exactly one of Car and Shield is true, so the animator shows the matching
				// sprite.
				if (HealthScript.Shield) {
						anim.SetBool("Shield",true);
						anim.SetBool("Car",false);
				}else{
						anim.SetBool("Car",true);
						anim.SetBool("Shield",false);
				}

				// Movement per direction
				movement = new Vector2 (
				speed.x * inputX, speed.y * inputY);
		}
	//FixedUpdate is because this script is using a physics
	void FixedUpdate()
	{
	   	// Apply movement to the rigidbody
	    	rigidbody2D.velocity = movement;
	}
 }
