/*
 * Blinks a tk2dSprite for as long as the object lives: it turns fully transparent, then opaque,
 * and holds each state for a random 0–1 seconds in a coroutine that restarts itself.
 */
using UnityEngine;
using System.Collections;

public class BlinkEffect : MonoBehaviour {

	float time;

	// Use this for initialization
	void Start ()
	{
		StartCoroutine (blinkEffect());
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	IEnumerator blinkEffect()
	{
		gameObject.GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);
		time = Random.Range (0f, 1f);
		yield return new WaitForSeconds (time);
		gameObject.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		time = Random.Range (0f, 1f);
		yield return new WaitForSeconds (time);
		// Starts a fresh run of the coroutine instead of looping inside this one, so each pass
		// picks two new random delays.
		StartCoroutine (blinkEffect());
	}
}
