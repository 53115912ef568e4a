/*
 * Reacts to collisions with MoveScript objects. A shield pickup sets the static Shield and zeroes
 * GenerateShield.ShieldprefabRate, so GenerateShield stops creating shields, and a coin adds one
 * to ScrollingScriptFull.bonus. A hit destroys this object and sets hp to 0, unless Shield is set;
 * then it only uses up the shield and restores the rate to 10.
 */
using UnityEngine;

public class HealthScript : MonoBehaviour
{
	public static bool Shield; 
	public bool isEnemy = true;
	public static int hp = 1;
	public Texture shieldTexture;

	void OnGUI()
	{
		if (Shield) {
						GUI.Label (new Rect (Screen.width - 90, 251, 110, 40), shieldTexture);
				}

	}


	void Start()
	{
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}

	// Update is called once per frame
	void Update()
	{
				

	}

	void WaitForGameOver()
	{
		transform.parent.gameObject.AddComponent<WaitScript> ();
		
	}

	void OnCollisionEnter2D(Collision2D otherCollider)
	{
		// Is this a shot?
		MoveScript shot = otherCollider.gameObject.GetComponent<MoveScript>();
		if (shot != null)
		{
			// The branches are tried in order. With isEnemy at its default of true, isShield picks
			// the first branch, isCoin the second, and isEnemyShot false the third.
			if (shot.isShield == isEnemy)
			{

				if (!SoundEffectsHelper.Mute) {
					SoundEffectsHelper.Instance.MakeCoinSound ();
					SoundEffectsHelper.Instance.MakeCoinSound ();
				}
				Destroy(shot.gameObject);
				Shield = true;
				GenerateShield.ShieldprefabRate = 0;
			}
			else if (shot.isCoin == isEnemy)
			{
				ScrollingScriptFull.bonus++;
				if (!SoundEffectsHelper.Mute) {
					SoundEffectsHelper.Instance.MakeCoinSound ();
				}
				Destroy(shot.gameObject);
			}
			else if (shot.isEnemyShot != isEnemy)
			{
				if (!SoundEffectsHelper.Mute) {
					SoundEffectsHelper.Instance.MakeExplosionSound ();
					}
				SpecialEffectshelper.Instance.Explosion(transform.position);
				Destroy(shot.gameObject);
				if (!Shield)
				{
					Destroy(gameObject);
					WaitForGameOver();
					hp = 0;
				}
				else {
					Shield = false;
					GenerateShield.ShieldprefabRate = 10f;
				}
			}
		}
	}
}
