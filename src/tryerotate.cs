using UnityEngine;

/// <summary>
/// On a crane tyre: when enabled, rolls it forward, one turn about its axle each second, looping;
/// GamePlayScript.tryestop and tryerotae pause and resume it.
/// </summary>
public class tryerotate : MonoBehaviour {

	void OnEnable () {
		iTween.RotateTo (gameObject, iTween.Hash ("x", gameObject.transform.localEulerAngles.x + 360f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
	}
}
