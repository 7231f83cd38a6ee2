using UnityEngine;

public class Rotation : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Starts with a 5 degree z tilt.
		gameObject.transform.Rotate (new Vector3 (0, 0, 5));
		// One long linear spin toward -15000 degrees with no loop, so it stops at that angle.
		iTween.RotateTo (gameObject, iTween.Hash ("z", -15000f, "speed", 20f, "easeType", iTween.EaseType.linear));

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
