/*
 * Moves the object each frame by speed times direction per second; the defaults move it left at 3
 * units a second.
 */
using UnityEngine;

public class ScrollScript : MonoBehaviour {

	public Vector2 speed = new Vector2(3, 0);
	public Vector2 direction = new Vector2(-1,0);
	
	// Update is called once per frame
	void Update () {
	
		Vector3 movement = new Vector3 (speed.x * direction.x,speed.y * direction.y,0);
		movement *= Time.deltaTime;
		transform.Translate (movement);
	} 
}
