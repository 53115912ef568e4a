using UnityEngine;

/// <summary>
/// Spawns the Cars prefab every prefabRate seconds after a one second delay.
/// </summary>
public class GenerateCars : MonoBehaviour {

	public GameObject Cars;
	public float prefabRate;
	// Use this for initialization
	void Start () {
		// prefabRate is read once here, so changing it later has no effect on the running repeat.
		InvokeRepeating("CreateObstacle", 1, prefabRate); 
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void CreateObstacle(){
		Instantiate(Cars);
	
	}
}
