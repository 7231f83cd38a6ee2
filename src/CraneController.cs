/*
 * Rotates the crane object about its local Y axis with six-second linear iTween tweens toward 270
 * or 90 degrees; stop pauses that tween, and Start clears two shared GameManager crane flags.
 */
using UnityEngine;

public class CraneController : MonoBehaviour {
	GameObject C_rotation;
	float crane_Rotation;
	public GameObject left1,right1,crane;
	bool rotateLeft,rotateRight;

	// Use this for initialization
	void Start () {
		GameManager.Instance.is_craneRotate = false;
		GameManager.Instance.is_craneRotateLeft = false;
	}
	
	// Update is called once per frame
	void Update () {

	}
	
	public void right(){
		print(crane.transform.localEulerAngles);
		// Resume only fires while local Y is within 90 to 270 inclusive; the RotateTo below runs
		// either way.
		if(crane.transform.localEulerAngles.y >= 90 )
		{
			if(crane.transform.localEulerAngles.y <= 270 )
			{
				iTween.Resume(crane);
			}
		}
		iTween.RotateTo(crane,iTween.Hash("y", 270f, "time", 6f, "islocal", true,"easetype", iTween.EaseType.linear));
	}
	
	public void left(){
		print(crane.transform.localEulerAngles);
		
		if(crane.transform.localEulerAngles.y >= 90 )
		{
			if(crane.transform.localEulerAngles.y <= 270 )
			{
				iTween.Resume(crane);
			}
		}
		iTween.RotateTo(crane,iTween.Hash("y", 90f, "time", 6f, "islocal", true,"easetype", iTween.EaseType.linear));
	}
	
	public void stop(){
		iTween.Pause(crane);
	}
}
