/*
 * Ends the level when this body hits an object tagged "gameover" or "TrafficCar" while GameManager
 * shows neither a win nor a time-out. It flags game over, hides the map, freezes the rigidbody,
 * resets the TimerBg script, pauses audio and picks the game-over sprite. It then slides the
 * GameOver panel in, whose completion calls adunity, and a coroutine stops game time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CollisionScript : MonoBehaviour {

	/// <summary>
	/// Only the first element is used, and its tk2dSprite shows the game-over art.
	/// </summary>
	public GameObject[] gameover;
	public GameObject map;

	bool onetime;

	// Use this for initialization
	void Start () {
		onetime = false;
	}
	void OnCollisionEnter(Collision other){
		// A crash ends the level only while it is neither won nor over by time.
		if (!GameManager.Instance.win && !GameManager.Instance.time) {
			if ((other.gameObject.tag == "gameover") || (other.gameObject.tag == "TrafficCar")) {
				GameManager.Instance.gameover = true;
				map.SetActive (false);
				gameObject.GetComponent<Rigidbody> ().isKinematic = true;
				GameObject.Find ("TimerBg").GetComponent<GamePlayScript> ().ColorChangeToZero ();
				GameObject.Find ("TimerBg").GetComponent<GamePlayScript> ().CraneControllerZero ();
				AudioListener.pause = true;
				// Maps levelConditions 1 to 8 onto sprite ids 0 to 7; for example, level 3 shows
				// sprite 2. Any other value leaves the sprite as it was.
				if (PlayerPrefs.GetInt ("levelConditions") == 1) {
					gameover [0].GetComponent<tk2dSprite> ().spriteId = 0;
				} else if (PlayerPrefs.GetInt ("levelConditions") == 2) {
					gameover [0].GetComponent<tk2dSprite> ().spriteId = 1;
				} else if (PlayerPrefs.GetInt ("levelConditions") == 3) {
					gameover [0].GetComponent<tk2dSprite> ().spriteId = 2;
				} else if (PlayerPrefs.GetInt ("levelConditions") == 4) {
					gameover [0].GetComponent<tk2dSprite> ().spriteId = 3;
				} else if (PlayerPrefs.GetInt ("levelConditions") == 5) {
					gameover [0].GetComponent<tk2dSprite> ().spriteId = 4;
				} else if (PlayerPrefs.GetInt ("levelConditions") == 6) {
					gameover [0].GetComponent<tk2dSprite> ().spriteId = 5;
				} else if (PlayerPrefs.GetInt ("levelConditions") == 7) {
					gameover [0].GetComponent<tk2dSprite> ().spriteId = 6;
				} else if (PlayerPrefs.GetInt ("levelConditions") == 8) {
					gameover [0].GetComponent<tk2dSprite> ().spriteId = 7;
				} 
				iTween.MoveTo (GameObject.Find ("GameOver"), iTween.Hash("x",0f,"y",0f,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.easeInCirc,"oncomplete","adunity","oncompletetarget",gameObject));
				StartCoroutine (TimeZero ());
			}
		}
	}
	IEnumerator TimeZero(){
		// This waits in scaled time, so it has to run before timeScale is zero. The 1s wait lets
		// the 0.5s panel slide finish first.
		yield return new WaitForSeconds (1f);
		Time.timeScale = 0;
	}
	public void adunity(){
		Debug.Log ("ok");
		TsAdsManager.ShowUnityAd();
	}
}
