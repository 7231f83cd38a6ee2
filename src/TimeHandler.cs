using UnityEngine;

public class TimeHandler : MonoBehaviour {

	/// <summary>
	/// Default timer value is 50 seconds and 0 minutes.
	/// </summary>
	public float f_Seconds = 50;
	public float f_Munites = 0;
	public float f_Miliseconds = 0;
	tk2dTextMesh timer;
	// Use this for initialization
	void Start () {
		// Needs a tk2dTextMesh on the same object, or timer is null.
		timer = gameObject.GetComponent<tk2dTextMesh> ();
	}
	
	// Update is called once per frame
	void Update () {
		// Counts the time left down to zero and shows it as MM:SS.
		float left = f_Munites * 60 + f_Seconds + f_Miliseconds / 1000 - Time.deltaTime;
		if (left < 0) {
			left = 0;
		}
		f_Munites = Mathf.FloorToInt (left / 60);
		f_Seconds = Mathf.FloorToInt (left % 60);
		f_Miliseconds = (left - Mathf.FloorToInt (left)) * 1000;
		timer.text = string.Format ("{0:00}:{1:00}", f_Munites, f_Seconds);
	}
}
