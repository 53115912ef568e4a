/*
 * Shows a loading count that climbs by one per frame up to 100, then loads the Menu scene once 130
 * frames have passed.
 */
using UnityEngine;

public class SplashScreenScript : MonoBehaviour {
    /// <summary>
    /// Both fields count frames.
    /// </summary>
    int Progress, Loading;

    void OnGUI()
    {
        GUI.color = Color.white;
        GUILayout.Label("<size=16> Loading: </size>" + Progress.ToString()+"...");
    }

    void Update() {

        Loading++;
        if (Progress < 100) { Progress++; }
        if (Loading >= 130)
        {
            Application.LoadLevel("Menu");
        }
    }
}
