using UnityEngine;

public class SplashScreenScript : MonoBehaviour {
    /// <summary>
    /// Time shadows UnityEngine.Time here. Both fields count frames.
    /// </summary>
    int Time, Loading;

    void OnGUI()
    {
        GUI.color = Color.white;
        GUILayout.Label("<size=16> Loading: </size>" + Time.ToString()+"...");
    }

    /// <summary>
    /// The label stops at 100, and Menu loads on the 130th frame.
    /// </summary>
    void Update() {

        Loading++;
        if (Time < 100) { Time++; }
        if (Loading >= 130)
        {
            Application.LoadLevel("Menu");
        }
    }
}
