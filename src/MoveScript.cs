/*
 * Moves a spawned object, set up by its flags as an enemy, coin, shield or hurdle, and speeds it
 * up as the score grows. Start puts it at a random x and destroys it after 10 seconds. Update
 * picks its speed from the current 1000-point band of ScrollingScriptFull.score and multiplies it
 * by direction into movement, and FixedUpdate hands movement to the Rigidbody2D. The static
 * lastBoostedBand links all instances so each enemy boost is granted once per band, and
 * GameOverScript and Accelerometer reset it to 0 when a run ends.
 */
using System;
using UnityEngine;

// A very simple bolt script.
// Set the velocity in the prefab. The script then destroys
// itself after 10 seconds.
public class MoveScript : MonoBehaviour
{
    /// <summary>
    /// Pickups have this overwritten every frame once the score passes 1000. Other objects keep
    /// their prefab value and add each boost they win, so the change lasts for that instance only.
    /// </summary>
    public Vector2 speed = new Vector2(0, 5);
	/// <summary>
	/// Scales speed per axis; at the default (0, 0) movement stays zero whatever the speed, so a
	/// prefab must set it to move.
	/// </summary>
	public Vector2 direction = new Vector2(0, 0);
	/// <summary>
	/// These three flags put an object on the fixed-speed path, and HealthScript also reads
	/// isShield and isCoin to decide what a collision means.
	/// </summary>
	public bool isShield;
	public bool isCoin;
	public bool isHurdle;
	/// <summary>
	/// Holds the number of the last band whose boost was granted. It is shared by every instance
	/// and kept across scene loads.
	/// </summary>
	public static int lastBoostedBand;
	/// <summary>
	/// This class never reads it; HealthScript compares it with its own isEnemy to decide whether a
	/// collision is a hit.
	/// </summary>
	public bool isEnemyShot;
    /// <summary>
    /// Written in Update and read in FixedUpdate, so physics uses the value from the latest frame.
    /// </summary>
    private Vector2 movement;
    // Use this for initialization
    void Start()
    {
				// Scheduled once here, so the object is removed after 10 seconds wherever it is.
				Destroy (gameObject, 10f);
				// Range gives a float from -3.7 to 3.65, near the ±3.6 limits PlayerScript clamps
				// the player to; y and z keep their spawn values.
				float randomNumber = UnityEngine.Random.Range (-3.7f, 3.65f);
				transform.position = new Vector3 (randomNumber, transform.position.y, transform.position.z);
    }
    // Update is called once per frame
    void Update()
    {
				// Speed grows in 1000 point bands. Coins, shields and hurdles get a fixed speed
				// per band, 0.5 higher each band, from 5.5 up to 26 above 41000. Other objects add
				// a step to their own speed, 2.5 in early bands rising to 5 later, guarded by
				// lastBoostedBand.
				if (ScrollingScriptFull.score > 1000 && ScrollingScriptFull.score < 2000) {
						
						// Because lastBoostedBand is static, only the first enemy to update in a new
						// band gets the boost; others keep their prefab speed.
						if (isHurdle || isCoin || isShield)
								speed = new Vector2 (0, 5.5f);
						else if (lastBoostedBand == 0)
						{
								// Example: an enemy prefab with speed.y 5 that updates first at
								// score 1500 moves at 7.5 from then on.
								speed.y += 2.5f;
								// Recording the band stops every later frame and instance in this
								// band from boosting, and it arms the next band's test.
								lastBoostedBand = 1;
						}
				} else if (ScrollingScriptFull.score > 2000 && ScrollingScriptFull.score < 3000) {
						// The bounds are strict. At exactly 2000 or any other multiple of 1000,
						// and at 1000 or less, no branch matches and speed keeps its last value.
						if (isHurdle || isCoin || isShield)
								speed = new Vector2 (0, 6f);
						else if (lastBoostedBand == 1) {
								// A boost needs lastBoostedBand to hold the previous band's
								// number, so boosts come strictly one band after another. A band
								// skipped between two frames leaves every later test unmatched
								// until the value is reset to 0.
								speed.y += 2.5f;
								lastBoostedBand = 2;
						}
				} else if (ScrollingScriptFull.score > 3000 && ScrollingScriptFull.score < 4000) {
						if (isHurdle || isCoin || isShield)
								speed = new Vector2 (0, 6.5f);
						else if (lastBoostedBand == 2)
						{
								speed.y += 2.5f;
								lastBoostedBand = 3;
						}
				} else if (ScrollingScriptFull.score > 4000 && ScrollingScriptFull.score < 5000) {
						if (isHurdle || isCoin || isShield)
								speed = new Vector2 (0, 7f);
						else if (lastBoostedBand == 3)
						{
								speed.y += 2.5f;
								lastBoostedBand = 4;
						}
				} else if (ScrollingScriptFull.score > 5000 && ScrollingScriptFull.score < 6000) {
						if (isHurdle || isCoin || isShield)
								speed = new Vector2 (0, 7.5f);
						else if (lastBoostedBand == 4)
						{
								// From band 5 the step rises to 3, and it stays 3 through band 14.
								speed.y += 3f;
								lastBoostedBand = 5;
						}
				} else if (ScrollingScriptFull.score > 6000 && ScrollingScriptFull.score < 7000) {
						if (isHurdle || isCoin || isShield)
								speed = new Vector2 (0, 8f);
						else if (lastBoostedBand == 5)
						{
								speed.y += 3f;
								lastBoostedBand = 6;
						}
				} else if (ScrollingScriptFull.score > 7000 && ScrollingScriptFull.score < 8000) {
						if (isHurdle || isCoin || isShield)
						{
								speed = new Vector2 (0, 8.5f);
						}
						else if(lastBoostedBand == 6)
						{
								// Steps stack on one instance: a prefab speed.y of 5 first boosted
								// in band 6 reaches 8, and if the same object is also first in
								// band 7 it reaches 11.
								speed.y += 3f;
								lastBoostedBand = 7;
						}
				} else if (ScrollingScriptFull.score > 8000 && ScrollingScriptFull.score < 9000) {
						if (isHurdle || isCoin || isShield)
								speed = new Vector2 (0, 9f);
						else if (lastBoostedBand == 7)
						{
								speed.y += 3f;
								lastBoostedBand = 8;
						}
				} 
				else if (ScrollingScriptFull.score > 9000 && ScrollingScriptFull.score < 10000) {
						// Pickup speed is 5 plus half the band number, here 5 + 0.5 × 9 = 9.5.
						if (isHurdle || isCoin || isShield)
								speed = new Vector2 (0, 9.5f);
						else if (lastBoostedBand == 8)
						{
								speed.y += 3f;
								lastBoostedBand = 9;
						}
				}
				else if (ScrollingScriptFull.score > 10000 && ScrollingScriptFull.score < 11000) {
						if (isHurdle || isCoin || isShield)
								speed = new Vector2 (0, 10f);
						else if (lastBoostedBand == 9)
						{
								speed.y += 3f;
								lastBoostedBand = 10;
						}
				}
				else if (ScrollingScriptFull.score > 11000 && ScrollingScriptFull.score < 12000) {
						if (isHurdle || isCoin || isShield)
								speed = new Vector2 (0, 10.5f);
						else if (lastBoostedBand == 10)
						{
								speed.y += 3f;
								lastBoostedBand = 11;
						}
				}
				else if (ScrollingScriptFull.score > 12000 && ScrollingScriptFull.score < 13000) {
						if (isHurdle || isCoin || isShield)
								speed = new Vector2 (0, 11f);
						else if (lastBoostedBand == 11)
						{
								speed.y += 3f;
								lastBoostedBand = 12;
						}
				}
				else if (ScrollingScriptFull.score > 13000 && ScrollingScriptFull.score < 14000) {
						if (isHurdle || isCoin || isShield)
								speed = new Vector2 (0, 11.5f);
						else if (lastBoostedBand == 12)
						{
								speed.y += 3f;
								lastBoostedBand = 13;
						}
				}
				else if (ScrollingScriptFull.score > 14000 && ScrollingScriptFull.score < 15000) {
						if (isHurdle || isCoin || isShield)
								speed = new Vector2 (0, 12f);
						else if (lastBoostedBand == 13)
						{
								speed.y += 3f;
								lastBoostedBand = 14;
						}
				}
				else if (ScrollingScriptFull.score > 15000 && ScrollingScriptFull.score < 16000) {
						if (isHurdle || isCoin || isShield)
								speed = new Vector2 (0, 12.5f);
						else if (lastBoostedBand == 14)
						{
								// The step is 3.5 for bands 15 to 17.
								speed.y += 3.5f;
								lastBoostedBand = 15;
						}
				}
				else if (ScrollingScriptFull.score > 16000 && ScrollingScriptFull.score < 17000) {
						if (isHurdle || isCoin || isShield)
								speed = new Vector2 (0, 13f);
						else if (lastBoostedBand == 15)
						{
								speed.y += 3.5f;
								lastBoostedBand = 16;
						}
				}
				else if (ScrollingScriptFull.score > 17000 && ScrollingScriptFull.score < 18000) {
						if (isHurdle || isCoin || isShield)
								speed = new Vector2 (0, 13.5f);
						else if (lastBoostedBand == 16)
						{
								speed.y += 3.5f;
								lastBoostedBand = 17;
						}
				}
				else if (ScrollingScriptFull.score > 18000 && ScrollingScriptFull.score < 19000) {
						if (isHurdle || isCoin || isShield)
								speed = new Vector2 (0, 14f);
						else if (lastBoostedBand == 17)
						{
								// The step is 4 for bands 18 to 20.
								speed.y += 4f;
								lastBoostedBand = 18;
						}
				}
				else if (ScrollingScriptFull.score > 19000 && ScrollingScriptFull.score < 20000) {
						if (isHurdle || isCoin || isShield)
								speed = new Vector2 (0, 14.5f);
						else if (lastBoostedBand == 18)
						{
								speed.y += 4f;
								lastBoostedBand = 19;
						}
				}
				else if (ScrollingScriptFull.score > 20000 && ScrollingScriptFull.score < 21000) {
						if (isHurdle || isCoin || isShield)
								speed = new Vector2 (0, 15f);
						else if (lastBoostedBand == 19)
						{
								speed.y += 4f;
								lastBoostedBand = 20;
						}
				}
				else if (ScrollingScriptFull.score > 21000 && ScrollingScriptFull.score < 22000) {
						if (isHurdle || isCoin || isShield)
								speed = new Vector2 (0, 15.5f);
						else if (lastBoostedBand == 20)
						{
								// The step is 4.5 for bands 21 to 25.
								speed.y += 4.5f;
								lastBoostedBand = 21;
						}
				}
				else if (ScrollingScriptFull.score > 22000 && ScrollingScriptFull.score < 23000) {
						if (isHurdle || isCoin || isShield)
								speed = new Vector2 (0, 16f);
						else if (lastBoostedBand == 21)
						{
								speed.y += 4.5f;
								lastBoostedBand = 22;
						}
				}
				else if (ScrollingScriptFull.score > 23000 && ScrollingScriptFull.score < 24000) {
						if (isHurdle || isCoin || isShield)
								speed = new Vector2 (0, 16.5f);
						else if (lastBoostedBand == 22)
						{
								speed.y += 4.5f;
								lastBoostedBand = 23;
						}
				}
				else if (ScrollingScriptFull.score > 24000 && ScrollingScriptFull.score < 25000) {
						if (isHurdle || isCoin || isShield)
								speed = new Vector2 (0, 17f);
						else if (lastBoostedBand == 23)
						{
								speed.y += 4.5f;
								lastBoostedBand = 24;
						}
				}
				else if (ScrollingScriptFull.score > 25000 && ScrollingScriptFull.score < 26000) {
						if (isHurdle || isCoin || isShield)
								speed = new Vector2 (0, 17.5f);
						else if (lastBoostedBand == 24)
						{
								speed.y += 4.5f;
								lastBoostedBand = 25;
						}
				}
				else if (ScrollingScriptFull.score > 26000 && ScrollingScriptFull.score < 27000) {
						if (isHurdle || isCoin || isShield)
								speed = new Vector2 (0, 18f);
						else if (lastBoostedBand == 25)
						{
								// The step is 5 from band 26 through the last branch.
								speed.y += 5f;
								lastBoostedBand = 26;
						}
				}
				else if (ScrollingScriptFull.score > 27000 && ScrollingScriptFull.score < 28000) {
						if (isHurdle || isCoin || isShield)
								speed = new Vector2 (0, 18.5f);
						else if (lastBoostedBand == 26)
						{
								speed.y += 5f;
								lastBoostedBand = 27;
						}
				}
				else if (ScrollingScriptFull.score > 28000 && ScrollingScriptFull.score < 29000) {
						if (isHurdle || isCoin || isShield)
								speed = new Vector2 (0, 19f);
						else if (lastBoostedBand == 27)
						{
								speed.y += 5f;
								lastBoostedBand = 28;
						}
				}
				else if (ScrollingScriptFull.score > 29000 && ScrollingScriptFull.score < 30000) {
						if (isHurdle || isCoin || isShield)
								speed = new Vector2 (0, 19.5f);
						else if (lastBoostedBand == 28)
						{
								speed.y += 5f;
								lastBoostedBand = 29;
						}
				}
				else if (ScrollingScriptFull.score > 30000 && ScrollingScriptFull.score < 31000) {
						if (isHurdle || isCoin || isShield)
								speed = new Vector2 (0, 20f);
						else if (lastBoostedBand == 29)
						{
								speed.y += 5f;
								lastBoostedBand = 30;
						}
				}
				else if (ScrollingScriptFull.score > 31000 && ScrollingScriptFull.score < 32000) {
						if (isHurdle || isCoin || isShield)
								speed = new Vector2 (0, 20.5f);
						else if (lastBoostedBand == 30)
						{
								speed.y += 5f;
								lastBoostedBand = 31;
						}
				}
				else if (ScrollingScriptFull.score > 32000 && ScrollingScriptFull.score < 33000) {
						if (isHurdle || isCoin || isShield)
								speed = new Vector2 (0, 21f);
						else if (lastBoostedBand == 31)
						{
								speed.y += 5f;
								lastBoostedBand = 32;
						}
				}
				else if (ScrollingScriptFull.score > 33000 && ScrollingScriptFull.score < 34000) {
						if (isHurdle || isCoin || isShield)
								speed = new Vector2 (0, 21.5f);
						else if (lastBoostedBand == 32)
						{
								speed.y += 5f;
								lastBoostedBand = 33;
						}


				}
				else if (ScrollingScriptFull.score > 34000 && ScrollingScriptFull.score < 35000) {
						if (isHurdle || isCoin || isShield)
								speed = new Vector2 (0, 22f);
						else if (lastBoostedBand == 33)
						{
								speed.y += 5f;
								lastBoostedBand = 34;
						}
				}
				else if (ScrollingScriptFull.score > 35000 && ScrollingScriptFull.score < 36000) {
						if (isHurdle || isCoin || isShield)
								speed = new Vector2 (0, 22.5f);
						else if (lastBoostedBand == 34)
						{
								speed.y += 5f;
								lastBoostedBand = 35;
						}


				}
				else if (ScrollingScriptFull.score > 36000 && ScrollingScriptFull.score < 37000) {
						if (isHurdle || isCoin || isShield)
								speed = new Vector2 (0, 23f);
						else if (lastBoostedBand == 35)
						{
								speed.y += 5f;
								lastBoostedBand = 36;
						}
				}
				else if (ScrollingScriptFull.score > 37000 && ScrollingScriptFull.score < 38000) {
						if (isHurdle || isCoin || isShield)
								speed = new Vector2 (0, 23.5f);

						else if (lastBoostedBand == 36)
						{
								speed.y += 5f;
								lastBoostedBand = 37;
						}

				}
				else if (ScrollingScriptFull.score > 38000 && ScrollingScriptFull.score < 39000) {
						if (isHurdle || isCoin || isShield)
								speed = new Vector2 (0, 24f);
						else if (lastBoostedBand == 37)
						{
								speed.y += 5f;
								lastBoostedBand = 38;
						}
				}
				else if (ScrollingScriptFull.score > 39000 && ScrollingScriptFull.score < 40000) {
						if (isHurdle || isCoin || isShield)
								speed = new Vector2 (0, 24.5f);

						else if (lastBoostedBand == 38)
						{
								speed.y += 5f;
								lastBoostedBand = 39;
						}
				}
				else if (ScrollingScriptFull.score > 40000 && ScrollingScriptFull.score < 41000) {
						// A new band needs a branch with bounds 1000 wide, a pickup speed 0.5
						// higher and a test for the previous band's number. The open-ended
						// branch's test would then have to move up by one.
						if (isHurdle || isCoin || isShield)
								speed = new Vector2 (0, 25f);
						else if (lastBoostedBand == 39)
						{
								speed.y += 5f;
								lastBoostedBand = 40;
						}
				}
				else if (ScrollingScriptFull.score > 41000) {
						// Every score above 41000 lands in this open-ended branch. Its pickup
						// speed of 26 is 1 above band 40's 25, not 0.5.
						if (isHurdle || isCoin || isShield)
								speed = new Vector2 (0, 26f);
						else if (lastBoostedBand == 40)
						{
								// Once lastBoostedBand is 41 no branch tests for it, so no further
								// boosts happen until another screen resets it.
								speed.y += 5f;
								lastBoostedBand = 41;
						}
				}


				// The product is per axis: with direction (0, -1), a coin at score 2500 gets (0,
				// -6).
				movement = new Vector2 (
				speed.x * direction.x, speed.y * direction.y);
		}

		/// <summary>
		/// Sets the velocity directly each physics step, replacing whatever velocity the physics
		/// had produced since.
		/// </summary>
		void FixedUpdate()
		{
	   		// Apply movement to the rigidbody
	    	rigidbody2D.velocity = movement;
		} 
}
