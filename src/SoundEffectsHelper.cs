using UnityEngine;
 
/// <summary>
/// Helper class for making sound effects.
/// </summary>
public class SoundEffectsHelper : MonoBehaviour
{
	/// <summary>
	/// Singleton
	/// </summary>
	public static SoundEffectsHelper Instance;
	
	public AudioClip explosionSound;
    public AudioClip coinSound;
	
	AudioSource bgSound;
	private bool toggleTxt = false;
	public static bool Mute;
	
    /// <summary>
    /// The last Awake always wins, and duplicates are only logged.
    /// </summary>
    void Awake()
	{
		// Register the singleton
		if (Instance != null)
		{
			Debug.LogError("Multiple instances of SoundEffectsHelper!");
		}
		
		Instance = this;
		// Needs an AudioSource on this object, or OnGUI fails on bgSound.
		bgSound = GetComponent<AudioSource>();
		
	}

	public void MakeExplosionSound()
	{
		MakeSound(explosionSound);
	}
	
	public void MakeCoinSound()
	{
		MakeSound(coinSound);
	}
	
	/// <summary>
	/// Play a given sound
	/// </summary>
	private void MakeSound(AudioClip originalClip)
	{
        // Plays through a temporary source, so bgSound.mute does not silence these effects.
        AudioSource.PlayClipAtPoint(originalClip, transform.position);
	}
	
	//GUI for mute music or sounds
	void OnGUI() {
		GUI.Box(new Rect(Screen.width - 95, 10, 80, 45), string.Empty);
		// The mute state is reapplied on every GUI pass, and the label names what a click will do.
		if(toggleTxt == true){
         bgSound.mute = true;
	     Mute = true;
		toggleTxt = GUI.Toggle(new Rect(Screen.width - 92, 22, 65, 30), toggleTxt, "<size=14>UnMute</size>");
		
		}else{
		bgSound.mute = false;
		Mute = false;
		toggleTxt = GUI.Toggle (new Rect(Screen.width - 92, 22, 60, 30), toggleTxt, "<size=14>Mute</size>");
			
		}
		
	}

}
