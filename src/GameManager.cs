/*
 * Holds the game's shared flags and counters in a lazily created single instance that every script
 * reaches through Instance. It is a plain class rather than a component, so its values stay in
 * static memory across scene loads until code resets them.
 */
using UnityEngine;

public class GameManager {

	private static GameManager instance;
	public bool b_ExitDialogEnable = false;
	public bool gameover = false;
	public bool win = false;
	public bool left = false;
	public bool right = false;
	public bool check = false;
	public bool check1 = false;
	public int Counter = 0;
	public int arrow = 1;
	public bool tag = false;
	public float filling;
	public int barCount;
	public bool time = false;
	public bool pause = false;
	public bool onetime = true;
	public int CounterForTank = 0;
	public int a=0;
	public bool is_craneRotate = false;
	public bool is_craneRotateLeft = false;
	private GameManager()
	{

	}
	public static GameManager   Instance {
		get {
			if(instance == null)
			{
				instance = new GameManager();
			}
			return instance;
		}

	}
}
