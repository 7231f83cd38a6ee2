using UnityEngine;

public class LoopRotate : MonoBehaviour {

	// Use this for initialization
	void Start () {
		gameObject.transform.Rotate (new Vector3 (0, 0, 0));
		// Tweens z to -1080 (three full turns) by speed rather than time, then loops.
		iTween.RotateTo (gameObject, iTween.Hash ("z", -1080f,"loopType",iTween.LoopType.loop, "speed", 300f, "easeType", iTween.EaseType.linear));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
