using UnityEngine;

/// <summary>
/// Spawns shields; a rate of zero pauses spawning while the player already holds a shield.
/// </summary>
public class GenerateShield : MonoBehaviour {
	
	public GameObject Shields;
	 public static float ShieldprefabRate = 10f;
	// Use this for initialization
	void Start () {
		// The repeat interval is fixed at Start; CreateObstacle checks the rate on each tick to
		// switch spawning off and on.
		InvokeRepeating("CreateObstacle", 1, ShieldprefabRate); 
	}
	
	// Update is called once per frame
	void Update () {
		
	}


	void CreateObstacle(){
		if (ShieldprefabRate > 0) {
						Instantiate (Shields);
			
				}
	}
}
