/*
 * Drives the main menu. Start slides the title and buttons in, Escape slides them out and drops a
 * quit dialog, and btnNo reverses that. The btnPress flag, set while the dialog is shown, blocks
 * the play and rate buttons until btnNo clears it.
 */
using UnityEngine;

public class MainMenuEfftecs : MonoBehaviour {

	bool btnPress;
	// Use this for initialization
	void Start ()
	{
		iTween.RotateTo(GameObject.Find ("Title"), iTween.Hash ("z", 0f, "time", 1.5f, "delay", 0.5f, "easetype", iTween.EaseType.easeOutBack));
		iTween.MoveTo (GameObject.Find("Play"),iTween.Hash ("x",-2.15f,"y",-1.25f, "time", 2.0f, "delay", 0.5f, "easetype", iTween.EaseType.easeOutBack));
		iTween.MoveTo (GameObject.Find("RateUs"),iTween.Hash ("x",-2.15f,"y",-2.0f, "time", 2.0f, "delay", 2f, "easetype", iTween.EaseType.easeOutBack));
	}
	
	// Update is called once per frame
	void Update ()
	{
		// GetKey is true on every frame the key is held, so these tweens are issued again each
		// frame while Escape stays down.
		if (Input.GetKey (KeyCode.Escape)) {
			btnPress = true;
			iTween.MoveTo (GameObject.Find("RateUs"),iTween.Hash ("x",-20f,"y",-2f, "time", 0.5f, "delay", 0.5f, "easetype", iTween.EaseType.easeOutBack));
			iTween.MoveTo (GameObject.Find("Play"),iTween.Hash ("x",-20f,"y",-1.25f, "time", 1f, "delay", 1f, "easetype", iTween.EaseType.easeOutBack));
			iTween.RotateTo(GameObject.Find ("Title"), iTween.Hash ("z", -30f, "time", 1.5f, "delay", 0.5f, "easetype", iTween.EaseType.easeOutBack));
			iTween.MoveTo (GameObject.Find("Dialog"),iTween.Hash ("y", 0f,"time", 2.5f,"easetype", iTween.EaseType.easeInCirc));
		}
	}
	void btnPlay(){
		if(btnPress == false)
		{
		Application.LoadLevel ("1_Levels");
		}
	}
	void btnRateUs(){
		if (btnPress == false)
		{
			TsAdsManager.RateUs();
		}
	}
	void btnYes(){
		Application.Quit ();
	}
	/// <summary>
	/// Repeats Start's tweens so the title and buttons return to their opening layout.
	/// </summary>
	void btnNo(){
		btnPress = false;
		// Sends the dialog to y 10, away from the y 0 it slid to on Escape.
		iTween.MoveTo (GameObject.Find("Dialog"),iTween.Hash ("y", 10f,"time", 1f,"easetype", iTween.EaseType.easeInCirc));
		iTween.RotateTo(GameObject.Find ("Title"), iTween.Hash ("z", 0f, "time", 1.5f, "delay", 0.5f, "easetype", iTween.EaseType.easeOutBack));
		iTween.MoveTo (GameObject.Find("Play"),iTween.Hash ("x",-2.15f,"y",-1.25f, "time", 2.0f, "delay", 0.5f, "easetype", iTween.EaseType.easeOutBack));
		iTween.MoveTo (GameObject.Find("RateUs"),iTween.Hash ("x",-2.15f,"y",-2.0f, "time", 2.0f, "delay", 2f, "easetype", iTween.EaseType.easeOutBack));
	}
}
