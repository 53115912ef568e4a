using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Moves this layer by speed * direction every frame. With isLooping on, it also recycles the
/// lowest child tile to the top. score, bonus and pause are static, so every instance shares them.
/// </summary>
public class ScrollingScriptFull : MonoBehaviour {

public Vector2 speed = new Vector2(0, 5);
public Vector2 direction = new Vector2(0, -1);
public bool isLinkedToCamera = false;
public bool isLooping = false;
 
private List<Transform> backgroundPart;
private GUIStyle customGuiStyle;
public static int score;
public static int bonus;
public Texture coinTexture;
public static bool pause;

void OnGUI(){

	//custom score GUI		
	GUI.Label(new Rect(Screen.width - 90, 110, 100, 35), "<color=black><size=18>Score</size></color>");
	GUI.Label(new Rect(Screen.width - 90, 130, 100, 35), "<color=black><size=18>"+ score +"</size></color>");

	//custom coin GUI
	GUI.Label(new Rect(Screen.width - 90, 152, 80, 35), coinTexture);
	GUI.Label(new Rect(Screen.width - 90, 180, 100, 35), "<color=black><size=18>"+ bonus +"</size></color>");
	
	
	//common	
	GUI.Label(new Rect(Screen.width - 90, 202, 110, 40), "<color=black><size=18>Speed</size></color>");
	// Shows speed above the base of 5, so it reads 0 at the start and 21 at the top speed of 26.
	GUI.Label(new Rect(Screen.width - 90, 226, 110, 40), "<color=black><size=18>"+ ((int)speed.y -5) +"</size></color>");
}

// Use this for initialization
void Start () {
Screen.sleepTimeout = SleepTimeout.NeverSleep;

   if (isLooping) {
	// Get all the children of the layer with a renderer
	// This is done starting from the background
	backgroundPart = new List<Transform>();
	// Only children with a renderer are kept, because recycling needs their bounds and visibility.
	for(int i = 0; i < transform.childCount; i++) {
		Transform child = transform.GetChild(i);
		if(child.renderer != null) {
			backgroundPart.Add(child);
		}
	}
	
	// Sort by position.
	// Note: get the children from bottom to top.
	backgroundPart = backgroundPart.OrderBy(
	 t => t.position.y
	).ToList();
   }
}
	
// Update is called once per frame


void Update () {
    
    //increase speed after score=1000 points
    
    if(score >1000 && score <2000)
		speed = new Vector2(0, 5.5f);
	// Speed rises 0.5 per 1000 points, e.g. score 2500 gives 6. A score of exactly 2000 falls in
	// no band, so speed keeps its last value for that frame.
	if(score >2000 && score <3000)
		speed = new Vector2(0, 6f);
	if(score >3000 && score <4000)
		speed = new Vector2(0, 6.5f);
	if(score >4000 && score <5000)
		speed = new Vector2(0, 7f);
	if(score >5000 && score <6000)
		speed = new Vector2(0, 7.5f);
	if(score >6000 && score <7000)
		speed = new Vector2(0, 8f);
	if(score >7000 && score <8000)
		speed = new Vector2(0, 8.5f);
	if(score >8000 && score <9000)
		speed = new Vector2(0, 9f);
	if(score >9000 && score <10000)
		speed = new Vector2(0, 9.5f);
	if(score >10000 && score <11000)
		speed = new Vector2(0, 10f);
	if(score >11000 && score <12000)
		speed = new Vector2(0, 10.5f);
	if(score >12000 && score <13000)
		speed = new Vector2(0, 11f);
	if(score >13000 && score <14000)
		speed = new Vector2(0, 11.5f);
	if(score >14000 && score <15000)
		speed = new Vector2(0, 12f);
	if(score >15000 && score <16000)
		speed = new Vector2(0, 12.5f);
	if(score >16000 && score <17000)
		speed = new Vector2(0, 13f);
	if(score >17000 && score <18000)
		speed = new Vector2(0, 13.5f);
	if(score >18000 && score <19000)
		speed = new Vector2(0, 14f);
	if(score >19000 && score <20000)
		speed = new Vector2(0, 14.5f);
	if(score >20000 && score <21000)
		speed = new Vector2(0, 15f);
	if(score >21000 && score <22000)
		speed = new Vector2(0, 15.5f);
	if(score >22000 && score <23000)
		speed = new Vector2(0, 16f);
	if(score >23000 && score <24000)
		speed = new Vector2(0, 16.5f);
	if(score >24000 && score <25000)
		speed = new Vector2(0, 17f);
	if(score >25000 && score <26000)
		speed = new Vector2(0, 17.5f);
	if(score >26000 && score <27000)
		speed = new Vector2(0, 18f);
	if(score >27000 && score <28000)
		speed = new Vector2(0, 18.5f);
	if(score >28000 && score <29000)
		speed = new Vector2(0, 19f);
	if(score >29000 && score <30000)
		speed = new Vector2(0, 19.5f);
	if(score >30000 && score <31000)
		speed = new Vector2(0, 20f);
	if(score >31000 && score <32000)
		speed = new Vector2(0, 20.5f);
	if(score >32000 && score <33000)
		speed = new Vector2(0, 21f);
	if(score >33000 && score <34000)
		speed = new Vector2(0, 21.5f);
	if(score >34000 && score <35000)
		speed = new Vector2(0, 22f);
	if(score >35000 && score <36000)
		speed = new Vector2(0, 22.5f);
	if(score >36000 && score <37000)
		speed = new Vector2(0, 23f);
	if(score >37000 && score <38000)
		speed = new Vector2(0, 23.5f);
	if(score >38000 && score <39000)
		speed = new Vector2(0, 24f);
	if(score >39000 && score <40000)
		speed = new Vector2(0, 24.5f);
	if(score >40000 && score <41000)
		speed = new Vector2(0, 25f);
	// Past 41000 the step is a full 1, from 25 to 26.
	if(score >41000)
		speed = new Vector2(0, 26f);
    	
	// Movement
	Vector3 movement = new Vector3(
		speed.x * direction.x,
		speed.y * direction.y,
		0);

	// Scaling by deltaTime makes speed units per second, whatever the frame rate. At timeScale 0
	// it stops movement.
	movement *= Time.deltaTime;
	transform.Translate(movement);
	
	// Move the camera
	if (isLinkedToCamera)
	{
		// Moves the camera by the same amount, so this layer holds still relative to it.
		Camera.main.transform.Translate(movement);
	}

	// Loop
	if (isLooping)
	{
		// Counts one point per frame while alive and not paused. Update still runs at timeScale 0,
		// so the pause flag is what stops counting. Each looping instance adds its own point.
		if(HealthScript.hp > 0 && !pause)
         score ++ ; // save score value during game
    
		
		// Get the first object.
		// The list is ordered from bottom (y position) to top.
		Transform firstChild = backgroundPart.FirstOrDefault();

		// Null when no child had a renderer.
		if (firstChild != null)
		{
			// Check if the child is already (partly) below the camera.
			// We test the position first because the IsVisibleFrom
			// method is a bit heavier to execute.
			if (firstChild.position.y < Camera.main.transform.position.y)
			{
				// If the child is already below the camera,
				// we test if it's completely outside and needs to be
				// recycled.
				if (firstChild.renderer.IsVisibleFrom(Camera.main) == false)
				{
					// Get the last child position.
					Transform lastChild = backgroundPart.LastOrDefault();
					Vector3 lastPosition = lastChild.transform.position;
					// Full height of the top tile, so the recycled one sits just above it. Top at
					// y 10 with height 5 gives 15.
					Vector3 lastSize = (lastChild.renderer.bounds.max - lastChild.renderer.bounds.min);
					
					// Set the position of the recyled one to be AFTER
					// the last child.
					// Note: Only works for vertical scrolling currently.
                   
						firstChild.position = new Vector3(firstChild.position.x, lastPosition.y + lastSize.y, firstChild.position.z);
						// Moving it to the end keeps the list ordered bottom to top, which the
						// first and last lookups rely on.
						backgroundPart.Remove(firstChild);
						backgroundPart.Add(firstChild);
					
				}
			}
		}
	}
}
}
