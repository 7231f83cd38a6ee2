using UnityEngine;

/// <summary>
/// On a crane tyre: when enabled, rolls it backward, for the legs that drive the crane in reverse;
/// its rotation replaces tryerotate's.
/// </summary>
public class tryeror : MonoBehaviour {

	void OnEnable () {
		iTween.RotateTo (gameObject, iTween.Hash ("x", gameObject.transform.localEulerAngles.x - 360f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
	}
}
