/*
 * Runs one round of a level in the gameplay scene. Start reads the "levelConditions" PlayerPrefs
 * key (1–8) to set the time limit, place the truck or the crane and the delivery target, and show
 * that level's intro panel. Update counts the time down and, when it runs out, ends the round
 * once: it freezes the truck, hides the controls, shows a TimeOver panel and stops time. The btn*
 * methods handle starting, pausing, resuming, replaying, returning to the menu and moving to the
 * next level, and they reset flags on GameManager.Instance before loading a scene. The onetime and
 * twotime fields keep the countdown and the time-out path from running more than once.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class GamePlayScript : MonoBehaviour {
	public GameObject wall;
	/// <summary>
	/// One intro panel per level, indexed by level minus one: Start turns on LPlay[n-1] for level
	/// n, so level 1 uses LPlay[0] and level 8 uses LPlay[7].
	/// </summary>
	public GameObject[] LPlay;
	/// <summary>
	/// Only crane[0] is read, and only level 4 activates it.
	/// </summary>
	public GameObject[] crane;
	public tk2dTextMesh timer;
	public GameObject Truck;
	public GameObject camer;
	public GameObject map;
	/// <summary>
	/// While this is false the timer counts down. Update sets it at time-out and btnOk clears it
	/// when the intro panel is dismissed.
	/// </summary>
	public bool onetime;
	/// <summary>
	/// Start turns on arrows[0] and arrows[1] in every level branch except level 4.
	/// </summary>
	public GameObject[] arrows;
	/// <summary>
	/// Index 0 is the level picture on the pause menu and index 1 is the one on the time-over
	/// panel; both get spriteId level − 1.
	/// </summary>
	public GameObject[] levelimage;
	/// <summary>
	/// The tyre helpers below read indices 0–3, so this array needs at least four entries.
	/// </summary>
	public GameObject[] trye;
	/// <summary>
	/// Set when the countdown first drops below 1 and never cleared in this class, so the time-out
	/// block runs at most once per scene load.
	/// </summary>
	private bool twotime;
	/// <summary>
	/// Seconds left. Start replaces it for levels 1–8; any other levelConditions value keeps 10.
	/// </summary>
	float Count = 10;
	// Use this for initialization
	
	
	void Start ()
	{

		// Clears the GameManager flags that a previous round may have left set before this level
		// is built.
		GameManager.Instance.is_craneRotate = false;
		GameManager.Instance.is_craneRotateLeft = false;
		GameManager.Instance.Counter = 0;
		GameManager.Instance.gameover = false;
		GameManager.Instance.win = false;
		onetime = false;
		twotime = false;
		// Replaces any inspector value with the object named "Timer"; if the scene has no such
		// object, this line throws.
		timer = GameObject.Find ("Timer").GetComponent<tk2dTextMesh> ();
		// Each truck branch sets the time limit, gives the truck a fixed local pose, moves
		// "DeliveryPoint" and shows the level's panel. A value outside 1–8 matches no branch, so
		// the scene stays as placed.
		if (PlayerPrefs.GetInt ("levelConditions") == 1) {
			Debug.Log("ok");
			Count = 80;
			Truck.transform.localPosition = new Vector3 (93.52f, 1.66f, 398);
			Truck.transform.localRotation = Quaternion.Euler (0, 0f, 0f);
			moveDeliveryPoint("DeliveryPoint",new Vector3(118f,0f,700),new Vector3(0f,0f,0f));
			// moveDeliveryPoint has just set world euler angles (0,0,0); this line then replaces
			// them with a local rotation of 70° about y.
			GameObject.Find("DeliveryPoint").transform.localRotation = Quaternion.Euler(0,70f,0f);
			LPlay[0].SetActive(true);
			arrows[0].SetActive(true);
			arrows[1].SetActive(true);
		} else if (PlayerPrefs.GetInt ("levelConditions") == 2) {
			
			Count = 100;
			Truck.transform.localPosition = new Vector3 (152f, 1.66f, 709);
			Truck.transform.localRotation = Quaternion.Euler (0, -90f, 0f);
			moveDeliveryPoint("DeliveryPoint",new Vector3(84.60f,0f,697.60f),new Vector3(0f,0f,0f));
			GameObject.Find("DeliveryPoint").transform.localRotation = Quaternion.Euler(0,0f,0f);
			LPlay[1].SetActive(true);
			arrows[0].SetActive(true);
			arrows[1].SetActive(true);
		}
		 else if (PlayerPrefs.GetInt ("levelConditions") == 3) {
			Count = 150;
			Truck.transform.localPosition = new Vector3 (529.5f, 1.66f, 441);
			Truck.transform.localRotation = Quaternion.Euler (0, 90f, 0f);
			moveDeliveryPoint("DeliveryPoint",new Vector3(605.20f,0f,569.030f),new Vector3(0f,270f,0f));
			LPlay[2].SetActive(true);
			arrows[0].SetActive(true);
			arrows[1].SetActive(true);
		}
		else if (PlayerPrefs.GetInt ("levelConditions") == 4) {
			// Level 4 is the crane level. arrow = 2 makes Update, btnPause and btnResume skip the
			// driving controls and the map. The truck, map and camera are switched off, the
			// driving controls are faded out and the crane HUD is slid in.
			GameManager.Instance.arrow = 2;
			Count = 70;
			map.SetActive(false);
			Truck.SetActive(false);
			camer.SetActive(false);
			ColorChangeToZero();
			CraneController();
			crane[0].SetActive(true);
			
			moveDeliveryPoint("Broker_Crane",new Vector3(581.70f,1.461621f,575.08f),new Vector3(0f,280,0f));
			// wait1 runs 0.05 s later through Invoke and pauses the tyre tweens; it is not called
			// directly here.
			Invoke("wait1",0.05f);
			LPlay[3].SetActive(true);
		} else if (PlayerPrefs.GetInt ("levelConditions") == 5) {
			Count = 145;
			Truck.transform.localPosition = new Vector3 (464.8f, 1.8f, 446.5f);
			Truck.transform.localRotation = Quaternion.Euler (0, 180, 0f);
			moveDeliveryPoint("DeliveryPoint",new Vector3(305.1f,0f,93.98f),new Vector3(0f,90,0f));
			LPlay[4].SetActive(true);
			arrows[0].SetActive(true);
			arrows[1].SetActive(true);
		} else if (PlayerPrefs.GetInt ("levelConditions") == 6) {
			Count = 110;
			Truck.transform.localPosition = new Vector3 (329.13f, 1.8f, 570f);
			Truck.transform.localRotation = Quaternion.Euler (0, 180, 0f);
			moveDeliveryPoint("DeliveryPoint",new Vector3(615f,0f,356.80f),new Vector3(0f,0f,0f));
			LPlay[5].SetActive(true);
			arrows[0].SetActive(true);
			arrows[1].SetActive(true);
		}else if (PlayerPrefs.GetInt ("levelConditions") == 7) {
			Count = 75;
			Truck.transform.localPosition = new Vector3 (324.30f, 1.8f, 352.10f);
			Truck.transform.localRotation = Quaternion.Euler (0, -180, 0f);
			moveDeliveryPoint("DeliveryPoint",new Vector3(145.60f,0f,157f),new Vector3(0f,90f,0f));
			LPlay[6].SetActive(true);
			arrows[0].SetActive(true);
			arrows[1].SetActive(true);
		}
		else if (PlayerPrefs.GetInt ("levelConditions") == 8) {
			Count = 105;
			Truck.transform.localPosition = new Vector3 (535.900f, 1.8f, 572f);
			Truck.transform.localRotation = Quaternion.Euler (0, 270f, 0f);
			moveDeliveryPoint("DeliveryPoint",new Vector3(392.10f,0f,434.20f),new Vector3(0f,90,0f));
			LPlay[7].SetActive(true);
			arrows[0].SetActive(true);
			arrows[1].SetActive(true);
		}
		// btnMenu later calls VisibleAdmob and ShowAdmobInterstitial.
		TsAdsManager.HideAdmob ();
		TsAdsManager.InitializeAdmobInterstitial ();
	}
	public void wait1(){
		tryestop();
	}
	/// <summary>
	/// Dismisses the intro panel by sliding "LevelN" to local y 10 over 1 s and restarts the
	/// countdown. When the slide completes, iTween calls a method on this object by name:
	/// CraneControllerWall for levels 2 and 4, ColorChangeToOne for the others.
	/// </summary>
	void btnOk ()
	{
		onetime = false;

		if (PlayerPrefs.GetInt ("levelConditions") == 1) {
			iTween.MoveTo (GameObject.Find ("Level1"), iTween.Hash ("x", 0f, "y",10f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "ColorChangeToOne", "oncompletetarget", this.gameObject));
		} else if (PlayerPrefs.GetInt ("levelConditions") == 2) {
			iTween.MoveTo (GameObject.Find ("Level2"), iTween.Hash ("x", 0f, "y",10f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "CraneControllerWall", "oncompletetarget", this.gameObject));
		} else if (PlayerPrefs.GetInt ("levelConditions") == 3) {
			iTween.MoveTo (GameObject.Find ("Level3"), iTween.Hash ("x", 0f, "y",10f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "ColorChangeToOne", "oncompletetarget", this.gameObject));
		} else if (PlayerPrefs.GetInt ("levelConditions") == 4) {
			iTween.MoveTo (GameObject.Find ("Level4"), iTween.Hash ("x", 0f, "y",10f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "CraneControllerWall", "oncompletetarget", this.gameObject));
		} else if (PlayerPrefs.GetInt ("levelConditions") == 5) {
			iTween.MoveTo (GameObject.Find ("Level5"), iTween.Hash ("x", 0f, "y",10f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "ColorChangeToOne", "oncompletetarget", this.gameObject));
		} else if (PlayerPrefs.GetInt ("levelConditions") == 6) {
			iTween.MoveTo (GameObject.Find ("Level6"), iTween.Hash ("x", 0f, "y",10f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "ColorChangeToOne", "oncompletetarget", this.gameObject));
		} else if (PlayerPrefs.GetInt ("levelConditions") == 7) {
			iTween.MoveTo (GameObject.Find ("Level7"), iTween.Hash ("x", 0f, "y",10f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "ColorChangeToOne", "oncompletetarget", this.gameObject));
		} else if (PlayerPrefs.GetInt ("levelConditions") == 8) {
			iTween.MoveTo (GameObject.Find ("Level8"), iTween.Hash ("x", 0f, "y",10f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "ColorChangeToOne", "oncompletetarget", this.gameObject));
		}
		if (PlayerPrefs.GetInt ("levelConditions") != 2 || PlayerPrefs.GetInt ("levelConditions") != 4) {
			Truck.GetComponent<Rigidbody> ().isKinematic = false;	
		}
		GameManager.Instance.tag = true;
	}
	void Update ()
	{
		// Count drops below 1 while the display already reads 00:00. For example, Count 0.6 gives
		// floor(0.6/60) = 0 and floor(0.6 % 60) = 0.
		if (Count < 1 && twotime == false) {
			// Skipped once the round is lost or won (a win sets onetime); win alone is also set when
			// the truck delivers on the crane levels, whose countdown goes on.
			if (GameManager.Instance.gameover == false && onetime == false) {
				GameManager.Instance.time = true;
				if (GameManager.Instance.arrow == 1) {
					map.SetActive (false);
				} else {
					map.SetActive (false);
				}
				// Time-out order: freeze the truck (isKinematic), mark gameover, hide the controls
				// and the crane HUD, pause audio, and pick the picture. TimeOver then slides in
				// over 0.5 s and calls adunity when it finishes, and TimeZero stops time 1 s
				// later, after the slide is done.
				Truck.GetComponent<Rigidbody> ().isKinematic = true;
				GameManager.Instance.gameover = true;
				ColorChangeToZero ();
				CraneControllerZero ();
				AudioListener.pause = true;
				if (PlayerPrefs.GetInt ("levelConditions") == 1) {
					levelimage [1].GetComponent<tk2dSprite> ().spriteId = 0;
				} else if (PlayerPrefs.GetInt ("levelConditions") == 2) {
					levelimage [1].GetComponent<tk2dSprite> ().spriteId = 1;
				} else if (PlayerPrefs.GetInt ("levelConditions") == 3) {
					levelimage [1].GetComponent<tk2dSprite> ().spriteId = 2;
				} else if (PlayerPrefs.GetInt ("levelConditions") == 4) {
					levelimage [1].GetComponent<tk2dSprite> ().spriteId = 3;
				} else if (PlayerPrefs.GetInt ("levelConditions") == 5) {
					levelimage [1].GetComponent<tk2dSprite> ().spriteId = 4;
				} else if (PlayerPrefs.GetInt ("levelConditions") == 6) {
					levelimage [1].GetComponent<tk2dSprite> ().spriteId = 5;
				} else if (PlayerPrefs.GetInt ("levelConditions") == 7) {
					levelimage [1].GetComponent<tk2dSprite> ().spriteId = 6;
				} else if (PlayerPrefs.GetInt ("levelConditions") == 8) {
					levelimage [1].GetComponent<tk2dSprite> ().spriteId = 7;
				}
				iTween.MoveTo (GameObject.Find ("TimeOver"), iTween.Hash ("x", 0f, "y", 0f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.easeInCirc, "oncomplete", "adunity", "oncompletetarget", this.gameObject));

				StartCoroutine (TimeZero ());
			}
			// These are set even when the inner block was skipped, so a round that was already
			// over also stops counting and never comes back here.
			onetime = true;
			twotime = true;
		}
		// Count falls by scaled deltaTime, so it stands still while Time.timeScale is 0. Example:
		// Count 75.4 gives minutes floor(1.256) = 1 and seconds floor(15.4) = 15, shown as
		// "01:15".
		if (onetime == false) {
			Count -= Time.deltaTime;
			float minutes = Mathf.FloorToInt (Count / 60);
			float seconds = Mathf.FloorToInt (Count % 60);
			timer.text = string.Format ("{0:00}:{1:00}", minutes, seconds);
		}
	}
	/// <summary>
	/// Resets the shared flags and audio, adds one to levelConditions (3 becomes 4) and loads build
	/// index 1.
	/// </summary>
	void btnNextLevel(){
		GameManager.Instance.a = 0;
		AudioListener.pause = false;
		GameManager.Instance.arrow = 1;
		GameManager.Instance.gameover = false;
		GameManager.Instance.time = false;
		GameManager.Instance.pause = false;
		GameManager.Instance.win = false;
		GameManager.Instance.left = false;
		GameManager.Instance.right = false;
		int conditions = PlayerPrefs.GetInt ("levelConditions")+1;
		PlayerPrefs.SetInt("levelConditions",conditions);
		Debug.Log(PlayerPrefs.GetInt("levelConditions"));
		Application.LoadLevel(1);
	}
	/// <summary>
	/// Fades the driving controls only on truck levels (arrow 1) but hides the map on every level.
	/// PauseMenu slides to its local origin in 0.3 s.
	/// </summary>
	void btnPause(){
		if (GameManager.Instance.arrow == 1) {
			ColorChangeToZero ();
		}
		GameManager.Instance.pause = true;			
					map.SetActive (false);

		AudioListener.pause = true;
		iTween.MoveTo (GameObject.Find("PauseMenu"),iTween.Hash ("x", 0f, "y",0f,"time", 0.3f,"islocal",true,"easetype", iTween.EaseType.easeInCirc));
		if (PlayerPrefs.GetInt ("levelConditions") == 1) {
			levelimage [0].GetComponent<tk2dSprite> ().spriteId = 0;
		} else if (PlayerPrefs.GetInt ("levelConditions") == 2) {
			levelimage [0].GetComponent<tk2dSprite> ().spriteId = 1;
		} else if (PlayerPrefs.GetInt ("levelConditions") == 3) {
			levelimage [0].GetComponent<tk2dSprite> ().spriteId = 2;
		} else if (PlayerPrefs.GetInt ("levelConditions") == 4) {
			levelimage [0].GetComponent<tk2dSprite> ().spriteId = 3;
		} else if (PlayerPrefs.GetInt ("levelConditions") == 5) {
			levelimage [0].GetComponent<tk2dSprite> ().spriteId = 4;
		} else if (PlayerPrefs.GetInt ("levelConditions") == 6) {
			levelimage [0].GetComponent<tk2dSprite> ().spriteId = 5;
		} else if (PlayerPrefs.GetInt ("levelConditions") == 7) {
			levelimage [0].GetComponent<tk2dSprite> ().spriteId = 6;
		} else if (PlayerPrefs.GetInt ("levelConditions") == 8) {
			levelimage [0].GetComponent<tk2dSprite> ().spriteId = 7;
		}
		// The menu slide takes 0.3 s, so freezing time after 1 s lets it finish; started by name so
		// that btnResume can stop it.
		StartCoroutine("TimeZero");
	}
	/// <summary>
	/// Time.timeScale is global and stays set across scene loads; btnResume, btnMenu, btnReplay and
	/// ok1 each set it back to 1. WaitForSeconds counts scaled time, so if time is already frozen
	/// this wait does not finish.
	/// </summary>
	IEnumerator TimeZero(){
		yield return new WaitForSeconds(1);
		Time.timeScale = 0f;
	}
	/// <summary>
	/// Resets every shared flag along with timeScale and audio pause, since both are static and
	/// would carry into the main menu.
	/// </summary>
	void btnMenu(){
		GameManager.Instance.a = 0;
		GameManager.Instance.arrow = 1;
		GameManager.Instance.gameover = false;
		GameManager.Instance.time = false;
		GameManager.Instance.pause = false;
		GameManager.Instance.win = false;
		GameManager.Instance.left = false;
		GameManager.Instance.right = false;
		Time.timeScale = 1F;
		AudioListener.pause = false;
		TsAdsManager.VisibleAdmob();
		TsAdsManager.ShowAdmobInterstitial();
		Application.LoadLevel ("0_MainMenu");
	}
	/// <summary>
	/// Does the same reset but leaves levelConditions as it is, so reloading "2_GamePlay" makes
	/// Start build the same level again.
	/// </summary>
	void btnReplay(){
		GameManager.Instance.a = 0;
		GameManager.Instance.gameover = false;
		GameManager.Instance.time = false;
		GameManager.Instance.pause = false;
		GameManager.Instance.win = false;
		GameManager.Instance.left = false;
		GameManager.Instance.right = false;
		GameManager.Instance.arrow = 1;
		Time.timeScale = 1F;
		AudioListener.pause = false;
		Application.LoadLevel ("2_GamePlay");
	}
	/// <summary>
	/// Resets only a, arrow, timeScale and audio before loading build index 1. The other
	/// GameManager flags are left as they are.
	/// </summary>
	public void ok1(){
		GameManager.Instance.a = 0;
		GameManager.Instance.arrow = 1;
		Time.timeScale = 1F;
		AudioListener.pause = false;
		Application.LoadLevel (1);
	}
	public void rateus(){
		TsAdsManager.ShowUnityAd ();
		TsAdsManager.RateUs ();
	}
	/// <summary>
	/// StopCoroutine with a string stops only coroutines started with that string, which is how
	/// btnPause starts TimeZero. Controls and the map come back only on truck levels, and PauseMenu
	/// slides back to local y 10.
	/// </summary>
	void btnResume(){
		GameManager.Instance.pause = false;
		StopCoroutine ("TimeZero");
			if (GameManager.Instance.arrow == 1) {
				map.SetActive (true);
				ColorChangeToOne ();
			} else {
				map.SetActive (false);
			}
		Time.timeScale = 1F;
		AudioListener.pause = false;
		iTween.MoveTo (GameObject.Find("PauseMenu"),iTween.Hash ("x", 0f, "y",10f,"time", 0.3f,"islocal",true,"easetype", iTween.EaseType.easeInCirc));
	}
	/// <summary>
	/// Makes the Gas, Brake and Steering Wheel images opaque and moves TimerBg and Pause to world y
	/// 2.5. ColorChangeToZero mirrors this with alpha 0 and y 4.
	/// </summary>
	public void ColorChangeToOne(){
		GameObject.Find("Gas").GetComponent<Image>().color = new Color (1f, 1f, 1f, 1f);
		GameObject.Find("Brake").GetComponent<Image>().color = new Color (1f, 1f, 1f, 1f);
		GameObject.Find("Steering Wheel").GetComponent<Image>().color = new Color (1f, 1f, 1f, 1f);
		iTween.MoveTo (GameObject.Find("TimerBg"),iTween.Hash ("y", 2.5f,"time", 1f,"easetype", iTween.EaseType.easeOutElastic));
		iTween.MoveTo (GameObject.Find("Pause"),iTween.Hash ("y", 2.5f,"time", 1f,"easetype", iTween.EaseType.easeOutElastic));
	}
	public void ColorChangeToZero(){
		GameObject.Find("Gas").GetComponent<Image>().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find("Brake").GetComponent<Image>().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find("Steering Wheel").GetComponent<Image>().color = new Color (1f, 1f, 1f, 0f);
		iTween.MoveTo (GameObject.Find("TimerBg"),iTween.Hash ("y", 4.0f,"time", 1f,"easetype", iTween.EaseType.easeOutElastic));
		iTween.MoveTo (GameObject.Find("Pause"),iTween.Hash ("y", 4.0f,"time", 1f,"easetype", iTween.EaseType.easeOutElastic));
	}
	/// <summary>
	/// Crane HUD in: TimerBg and Pause go to y 2.5 and BgCrane to y 0. CraneControllerZero sends
	/// them to 4, 4 and 5.
	/// </summary>
	public void CraneController(){
		iTween.MoveTo (GameObject.Find("TimerBg"),iTween.Hash ("y", 2.5f,"time", 1f,"easetype", iTween.EaseType.easeOutElastic));
		iTween.MoveTo (GameObject.Find("Pause"),iTween.Hash ("y", 2.5f,"time", 1f,"easetype", iTween.EaseType.easeOutElastic));
		iTween.MoveTo (GameObject.Find("BgCrane"),iTween.Hash ("y", 0f,"time", 0.3f,"easetype", iTween.EaseType.linear));
	}
	/// <summary>
	/// Shows the wall for 3 s, waits another 0.2 s, then makes the same moves as CraneController.
	/// Both waits use scaled time, so a pause stretches them.
	/// </summary>
	public IEnumerator CraneControllerWall(){
		wall.SetActive (true);
		yield return new WaitForSeconds(3);
		wall.SetActive (false);
		yield return new WaitForSeconds(0.2f);
		iTween.MoveTo (GameObject.Find("TimerBg"),iTween.Hash ("y", 2.5f,"time", 1f,"easetype", iTween.EaseType.easeOutElastic));
		iTween.MoveTo (GameObject.Find("Pause"),iTween.Hash ("y", 2.5f,"time", 1f,"easetype", iTween.EaseType.easeOutElastic));
		iTween.MoveTo (GameObject.Find("BgCrane"),iTween.Hash ("y", 0f,"time", 0.3f,"easetype", iTween.EaseType.linear));
	}
	public void CraneControllerZero(){
		iTween.MoveTo (GameObject.Find("TimerBg"),iTween.Hash ("y", 4f,"time", 1f,"easetype", iTween.EaseType.easeOutElastic));
		iTween.MoveTo (GameObject.Find("Pause"),iTween.Hash ("y", 4f,"time", 1f,"easetype", iTween.EaseType.easeOutElastic));
		iTween.MoveTo (GameObject.Find("BgCrane"),iTween.Hash ("y", 5f,"time", 0.3f,"easetype", iTween.EaseType.linear));
	}
	/// <summary>
	/// Sets the object's local position but its world rotation. If no object has this name,
	/// GameObject.Find returns null and the line throws.
	/// </summary>
	void moveDeliveryPoint(string name,Vector3 pos, Vector3 rot){
		GameObject.Find(name).transform.localPosition = new Vector3(pos.x,pos.y,pos.z);
		GameObject.Find(name).transform.eulerAngles = new Vector3(rot.x,rot.y,rot.z);
	}
	/// <summary>
	/// Resumes the iTween tweens on all four trye objects; tryestop pauses them.
	/// </summary>
	public void tryerotae(){
	iTween.Resume(trye[0]);
	iTween.Resume(trye[1]);
	iTween.Resume(trye[2]);
	iTween.Resume(trye[3]);
	}
	public void tryestop(){
		iTween.Pause(trye[0]);
		iTween.Pause(trye[1]);
		iTween.Pause(trye[2]);
		iTween.Pause(trye[3]);
	}
	/// <summary>
	/// tryeror and tryeror11 turn the tryeror component on each trye object on and off; tryeror12
	/// and tryeror1 do the same for tryerotate. If an object lacks the component, the line throws.
	/// </summary>
	public void tryeror(){
		trye[0].GetComponent<tryeror>().enabled = true;
		trye[1].GetComponent<tryeror>().enabled = true;
		trye[2].GetComponent<tryeror>().enabled = true;
		trye[3].GetComponent<tryeror>().enabled = true;
	}
	public void tryeror11(){
		trye[0].GetComponent<tryeror>().enabled = false;
		trye[1].GetComponent<tryeror>().enabled = false;
		trye[2].GetComponent<tryeror>().enabled = false;
		trye[3].GetComponent<tryeror>().enabled = false;
	}
	public void tryeror1(){
		trye[0].GetComponent<tryerotate>().enabled = false;
		trye[1].GetComponent<tryerotate>().enabled = false;
		trye[2].GetComponent<tryerotate>().enabled = false;
		trye[3].GetComponent<tryerotate>().enabled = false;
	}
	public void tryeror12(){
		trye[0].GetComponent<tryerotate>().enabled = true;
		trye[1].GetComponent<tryerotate>().enabled = true;
		trye[2].GetComponent<tryerotate>().enabled = true;
		trye[3].GetComponent<tryerotate>().enabled = true;
	}
	/// <summary>
	/// Runs as the oncomplete callback once the TimeOver panel has slid into place.
	/// </summary>
	public void adunity(){
		Debug.Log("ok");
		TsAdsManager.ShowUnityAd ();
	}
}
