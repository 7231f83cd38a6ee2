using UnityEngine;

/// <summary>
/// The level screen (1_Levels): each level button sends btnLevel with its number; a level opens
/// only up to "Level", the highest one unlocked.
/// </summary>
public class LevelScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// On a first run nothing is unlocked yet, so level 1 is opened.
		if (PlayerPrefs.GetInt ("Level") < 1) {
			PlayerPrefs.SetInt ("Level", 1);
		}
	}

	void btnLevel (int level) {
		if (level <= PlayerPrefs.GetInt ("Level")) {
			PlayerPrefs.SetInt ("levelConditions", level);
			Application.LoadLevel ("2_GamePlay");
		}
	}
}
