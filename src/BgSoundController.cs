/*
 * Keeps one BgSoundController alive across scene loads; any later copy destroys its own GameObject
 * in Awake.
 */
using UnityEngine;

public class BgSoundController : MonoBehaviour
{
	void Awake()
	{
		if(instance != null && instance != this)
		{
			Destroy(this.gameObject);
			return;
		}
		instance = this;
		DontDestroyOnLoad(this.gameObject);
	}
	static BgSoundController instance = null;
	public static BgSoundController Instance{get{return instance;}}
}
