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

	}
}
