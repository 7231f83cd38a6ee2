/*
 * Rotates its object on one named axis after a half-second delay, then removes this component once
 * the given time has passed. The static isSlideEffectDone flag is cleared when the slide starts
 * and set again by rotateDone, so other code can wait for the slide to end.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SlideEffect : MonoBehaviour {

	public static bool isSlideEffectDone = true;
	float angle;
	float time;
	float speed;
	string axis;

	// Use this for initialization
	void Start () {
		StartCoroutine (slideEffect (angle, time, speed, axis));
	}

	public SlideEffect (float angle, float time, float speed, string axis)
	{
		this.angle = angle;
		this.time = time;
		this.axis = axis;
		this.speed = speed;
	}
		
	IEnumerator slideEffect(float angle, float time, float speed, string axis){
		isSlideEffectDone = false;
		yield return new WaitForSeconds (0.5f);
		iTween.RotateTo (gameObject, iTween.Hash(axis,angle,"time",time,"speed",speed, "onComplete", "rotateDone", "onCompleteTarget", gameObject));
		yield return new WaitForSeconds (time);
		Destroy (gameObject.GetComponent<SlideEffect> ());
	}

	public static void rotateDone ()
	{
		isSlideEffectDone = true;
	}
		

	~SlideEffect()
	{
		angle = 0;
		speed = 0;
		time = 0;
		axis = null;
	}

	// Update is called once per frame
	void Update () {

	}
}
