using UnityEngine;

/// <summary>
/// Helper class for making special effects, the twin of SoundEffectsHelper.
/// </summary>
public class SpecialEffectshelper : MonoBehaviour
{
	/// <summary>
	/// Singleton
	/// </summary>
	public static SpecialEffectshelper Instance;

	public GameObject explosionEffect;

	void Awake()
	{
		// Register the singleton
		if (Instance != null)
		{
			Debug.LogError("Multiple instances of SpecialEffectshelper!");
		}

		Instance = this;
	}

	/// <summary>
	/// Shows an explosion at the given position and removes it after a short while.
	/// </summary>
	public void Explosion(Vector3 position)
	{
		GameObject effect = (GameObject)Instantiate(explosionEffect);
		effect.transform.position = position;
		Destroy(effect, 1f);
	}
}
