/*
 * Once GameManager.tag is set on level 1, it grows objects tag1 to tag5 to full size over 2s after
 * a 2s delay, then shrinks them back. GameManager.onetime limits this to a single run.
 */
using UnityEngine;

public class tagScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (GameManager.Instance.tag && (PlayerPrefs.GetInt("levelConditions")==1)) {
			if (GameManager.Instance.onetime) {
				for (int i = 1; i <= 5; i++) {
					iTween.ScaleTo (GameObject.Find ("tag" + i), iTween.Hash ("x", 1f, "y", 1f, "z", 1f, "time",2f, "delay", 2f, "easetype", iTween.EaseType.linear,"oncomplete","ScaleZero","oncompletetarget",gameObject));
				}
				GameManager.Instance.onetime = false;
			}
		}
	}

	private void ScaleZero(){
		for (int i = 1; i <= 5; i++) {
			iTween.ScaleTo (GameObject.Find ("tag" + i), iTween.Hash ("x", 0f, "y", 0f, "z", 0f, "time", 2f, "delay", 4f, "easetype", iTween.EaseType.linear));	
		}
	}
}
