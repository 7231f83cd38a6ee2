/*
 * Reacts when this body's trigger meets an object named DeliveryPoint, choosing a branch by the
 * saved levelConditions value. Level 1 ends the round: it freezes this body and Ball, marks the
 * win, pauses audio, slides the LevelComplete panel in with an ad once that tween ends, and may
 * raise the saved Level through NextLevel. Levels 2, 3, 5, 6, 7 and 8 instead start a crane stage:
 * they place DeliveryPoint and Broker_Crane at fixed poses, swap carne for carne1, switch cameras
 * and call the timer's crane routine, then a short Invoke chain runs tryestop and tryeror steps.
 */
using UnityEngine;


public class DeliveryPointScript : MonoBehaviour {

	public GameObject[] Cam;

	/// <summary>
	/// Index 0 is the camera switched off when a crane stage starts; indices 1 to 6 are switched on
	/// for levels 2, 3, 5, 6, 7 and 8 in that order.
	/// </summary>
	public GameObject[] camer;

 	/// <summary>
 	/// map is hidden in every handled branch; carne is hidden and carne1 shown when a crane stage
 	/// starts.
 	/// </summary>
 	public GameObject wall,map,carne,carne1;
	/// <summary>
	/// Only level[0] is touched here: its tk2dSprite gets sprite id 0 when level 1 is won.
	/// </summary>
	public GameObject[] level;


	// Use this for initialization
	void Start () {
	}

	/// <summary>
	/// Acts only on a collider named DeliveryPoint and sets arrow to 2 first; a levelConditions
	/// value outside 1, 2, 3, 5, 6, 7 and 8, such as 4 or the 0 GetInt returns for a missing key,
	/// does nothing further.
	/// </summary>
	public void OnTriggerEnter(Collider other)
	{        
				
		if(other.transform.name == "DeliveryPoint")
		{
			GameManager.Instance.arrow = 2;
			if (PlayerPrefs.GetInt("levelConditions")==1 )
			{
				// The win steps are skipped only when gameover, time and pause are all true
				// together; if any one is false they run.
				if (GameManager.Instance.gameover &&GameManager.Instance.time && GameManager.Instance.pause) {
				
					
				}else{
				
					map.SetActive (false);
					GetComponent<Rigidbody>().isKinematic = true;
					GameObject.Find("TimerBg").GetComponent<GamePlayScript>().ColorChangeToZero();
					GameManager.Instance.win = true;
					AudioListener.pause = true;

			
					GameObject.Find ("Ball").GetComponent<Rigidbody> ().isKinematic = true;
					GameObject.Find("TimerBg").GetComponent<GamePlayScript>().onetime = true;
					
					if(PlayerPrefs.GetInt("levelConditions") ==1)
					{
						level[0].GetComponent<tk2dSprite>().spriteId =0;
					}
					// The panel tweens to local (0, 0) over one second, and oncomplete calls ad on
					// this object, so the ad appears only after the panel has arrived.
					iTween.MoveTo(GameObject.Find("LevelComplete"),iTween.Hash("x", 0f,"y", 0f, "time", 1f,"islocal", true, "easetype", iTween.EaseType.easeInCirc,"oncomplete" , "ad" ,"oncompletetarget" ,gameObject));		

					NextLevel();

		}}
			else if(PlayerPrefs.GetInt("levelConditions") ==2 )
		 {
			if (GameManager.Instance.gameover && GameManager.Instance.time && GameManager.Instance.pause) {
				
				
			} else{
				
				GameManager.Instance.win = true;
			
				map.SetActive (false);
				GetComponent<Rigidbody>().isKinematic = true;
				GameObject.Find ("Ball").GetComponent<Rigidbody> ().isKinematic = true;
				// DeliveryPoint gets the same local pose in every crane branch; only the
				// Broker_Crane pose and the camer index differ between levels.
				GameObject.Find("DeliveryPoint").transform.localPosition = new Vector3(746f,0f, 132f);
				GameObject.Find("DeliveryPoint").transform.localRotation = Quaternion.Euler(0, 0, 0);
				carne.SetActive(false);
				camer[0].SetActive(false);
				GameObject.Find("TimerBg").GetComponent<GamePlayScript>().ColorChangeToZero();
				carne1.SetActive(true);
				// wait11 runs 0.05 s later (0.1 s for level 6), after the calls above have already
				// run in this frame.
				Invoke ("wait11",0.05f);
				// Level 2 sets only Broker_Crane's position and keeps its current rotation, unlike
				// the later branches.
				GameObject.Find("Broker_Crane").transform.localPosition = new Vector3(81.26f,1.461621f, 701.27f);
				camer[1].SetActive(true);
				GameObject.Find("TimerBg").GetComponent<GamePlayScript>().CraneController();

			}
		 }
		 else if(PlayerPrefs.GetInt("levelConditions") ==3 )
		 {
			if (GameManager.Instance.gameover && GameManager.Instance.time && GameManager.Instance.pause) {
				
				
			} else{

				GameManager.Instance.win = true;
				map.SetActive (false);
				GetComponent<Rigidbody>().isKinematic = true;

				GameObject.Find ("Ball").GetComponent<Rigidbody> ().isKinematic = true;
				GameObject.Find("DeliveryPoint").transform.localPosition = new Vector3(746f,0f, 132f);
				GameObject.Find("DeliveryPoint").transform.localRotation = Quaternion.Euler(0, 0, 0);
				carne.SetActive(false);
				camer[0].SetActive(false);
				GameObject.Find("TimerBg").GetComponent<GamePlayScript>().ColorChangeToZero();
				carne1.SetActive(true);
				Invoke ("wait11",0.05f);
				GameObject.Find("Broker_Crane").transform.localPosition = new Vector3(609.58f,1.461621f, 561f);
				GameObject.Find("Broker_Crane").transform.localRotation = Quaternion.Euler(0, 90, 0);
				camer[2].SetActive(true);
				GameObject.Find("TimerBg").GetComponent<GamePlayScript>().CraneController();
			}
		 }
		else if(PlayerPrefs.GetInt("levelConditions") ==5 )
		{
			if (GameManager.Instance.gameover && GameManager.Instance.time && GameManager.Instance.pause) {
				
				
			} else{
				
				GameManager.Instance.win = true;
			
				map.SetActive (false);
				GetComponent<Rigidbody>().isKinematic = true;
				GameObject.Find ("Ball").GetComponent<Rigidbody> ().isKinematic = true;
				GameObject.Find("DeliveryPoint").transform.localPosition = new Vector3(746f,0f, 132f);
				GameObject.Find("DeliveryPoint").transform.localRotation = Quaternion.Euler(0, 0, 0);
				carne.SetActive(false);
				camer[0].SetActive(false);
				GameObject.Find("TimerBg").GetComponent<GamePlayScript>().ColorChangeToZero();
				carne1.SetActive(true);
				Invoke ("wait11",0.05f);
				Debug.Log("okk");
				GameObject.Find("Broker_Crane").transform.localPosition = new Vector3(282f,1.461621f, 100.2f);
				GameObject.Find("Broker_Crane").transform.localRotation = Quaternion.Euler(0, 280f, 0);
				camer[3].SetActive(true);
				GameObject.Find("TimerBg").GetComponent<GamePlayScript>().CraneController();
			}
		}
		else if(PlayerPrefs.GetInt("levelConditions") ==6 )
		{
			if (GameManager.Instance.gameover && GameManager.Instance.time && GameManager.Instance.pause) {
				
				
			} else{
				
				GameManager.Instance.win = true;
			
				map.SetActive (false);
				GetComponent<Rigidbody>().isKinematic = true;
				GameObject.Find ("Ball").GetComponent<Rigidbody> ().isKinematic = true;
				GameObject.Find("DeliveryPoint").transform.localPosition = new Vector3(746f,0f, 132f);
				GameObject.Find("DeliveryPoint").transform.localRotation = Quaternion.Euler(0, 0, 0);
				carne.SetActive(false);
				camer[0].SetActive(false);
				GameObject.Find("TimerBg").GetComponent<GamePlayScript>().ColorChangeToZero();
				carne1.SetActive(true);
				Invoke ("wait11",0.1f);
				GameObject.Find("Broker_Crane").transform.localPosition = new Vector3(614.95f,1.461621f, 390.9f);
				GameObject.Find("Broker_Crane").transform.localRotation = Quaternion.Euler(0, 362.8f, 0);
				camer[4].SetActive(true);
				GameObject.Find("TimerBg").GetComponent<GamePlayScript>().CraneController();
			}
		}
		else if(PlayerPrefs.GetInt("levelConditions") ==7 )
		{
			if (GameManager.Instance.gameover && GameManager.Instance.time && GameManager.Instance.pause) {
				
				
			} else{
				
				GameManager.Instance.win = true;
			
				map.SetActive (false);
				GetComponent<Rigidbody>().isKinematic = true;
				GameObject.Find ("Ball").GetComponent<Rigidbody> ().isKinematic = true;
				GameObject.Find("DeliveryPoint").transform.localPosition = new Vector3(746f,0f, 132f);
				GameObject.Find("DeliveryPoint").transform.localRotation = Quaternion.Euler(0, 0, 0);
				carne.SetActive(false);
				camer[0].SetActive(false);
				GameObject.Find("TimerBg").GetComponent<GamePlayScript>().ColorChangeToZero();
				carne1.SetActive(true);
				Invoke ("wait11",0.05f);
				GameObject.Find("Broker_Crane").transform.localPosition = new Vector3(133.35f,1.461621f, 176f);
				GameObject.Find("Broker_Crane").transform.localRotation = Quaternion.Euler(0, 50.42f, 0);
				camer[5].SetActive(true);
				GameObject.Find("TimerBg").GetComponent<GamePlayScript>().CraneController();
			}
		}
		else if (PlayerPrefs.GetInt("levelConditions")==8 )
		{
			if (GameManager.Instance.gameover &&GameManager.Instance.time && GameManager.Instance.pause) {
				
				
			}else{
				
				GameManager.Instance.win = true;
			
				map.SetActive (false);
				GetComponent<Rigidbody>().isKinematic = true;
				GameObject.Find ("Ball").GetComponent<Rigidbody> ().isKinematic = true;
				GameObject.Find("DeliveryPoint").transform.localPosition = new Vector3(746f,0f, 132f);
				GameObject.Find("DeliveryPoint").transform.localRotation = Quaternion.Euler(0, 0, 0);
				carne.SetActive(false);
				camer[0].SetActive(false);
				GameObject.Find("TimerBg").GetComponent<GamePlayScript>().ColorChangeToZero();
				carne1.SetActive(true);
				Invoke ("wait11",0.05f);
				GameObject.Find("Broker_Crane").transform.localPosition = new Vector3(381.2f,1.461621f, 434.2f);
				GameObject.Find("Broker_Crane").transform.localRotation = Quaternion.Euler(0, 90, 0);
				camer[6].SetActive(true);
				
				GameObject.Find("TimerBg").GetComponent<GamePlayScript>().CraneController();
				
			}
		}
			
		}
		
		
	}
	/// <summary>
	/// Places the named object at pos in local space but applies rot as world-space Euler angles,
	/// whereas the branches above set localRotation; each call looks the object up by name twice.
	/// </summary>
	void moveCrane(string name, Vector3 pos, Vector3 rot)
	{
		GameObject.Find(name).transform.localPosition = new Vector3(pos.x,pos.y, pos.z);
		GameObject.Find(name).transform.eulerAngles = new Vector3(rot.x, rot.y, rot.z);
	}

	/// <summary>
	/// For levels 5, 6 and 8 this runs tryestop and tryeror1, then wait13 after 0.1 s, which runs
	/// tryeror and wait12's tryestop after another 0.1 s; other levels get a single tryestop.
	/// Example: level 5 triggered at time t gives tryestop and tryeror1 at t+0.05, tryeror at
	/// t+0.15 and tryestop at t+0.25.
	/// </summary>
	public void wait11()
	{
		if (PlayerPrefs.GetInt("levelConditions") == 5 || PlayerPrefs.GetInt("levelConditions") == 6 || PlayerPrefs.GetInt("levelConditions") == 8) {
			Debug.Log ("ok");
			GameObject.Find ("TimerBg").GetComponent<GamePlayScript> ().tryestop ();
			GameObject.Find ("TimerBg").GetComponent<GamePlayScript> ().tryeror1 ();
			Invoke ("wait13", 0.1f);
		} else {
			GameObject.Find ("TimerBg").GetComponent<GamePlayScript> ().tryestop ();
		}
	}
	public void wait12()
	{
		GameObject.Find("TimerBg").GetComponent<GamePlayScript>().tryestop();

	}
	public void wait13()
	{
		Debug.Log ("ok1");
		GameObject.Find ("TimerBg").GetComponent<GamePlayScript> ().tryeror ();
		Invoke ("wait12", 0.1f);

	}
	/// <summary>
	/// Called from the LevelComplete tween's oncomplete callback; shows a Chartboost ad through
	/// TsAdsManager.
	/// </summary>
	public void ad()
	{
		Debug.Log ("ok");
		TsAdsManager.ShowChartboost();
	}


	/// <summary>
	/// Advances progress only when the level just played equals the saved Level, so replaying an
	/// earlier level changes nothing; a Level of 1 to 7 goes up by one and 8 or above stays.
	/// Example: levelConditions 1 with Level 1 saves Level 2, while levelConditions 1 with Level 4
	/// saves nothing.
	/// </summary>
	public void NextLevel()
	{
		    if (PlayerPrefs.GetInt ("levelConditions") == PlayerPrefs.GetInt ("Level")) {
				if (PlayerPrefs.GetInt ("Level") == 1) {
					print ("L1");
					PlayerPrefs.SetInt ("Level", 2);
				} else if (PlayerPrefs.GetInt ("Level") == 2) {
					print ("L2");
					PlayerPrefs.SetInt ("Level", 3);
				} else if (PlayerPrefs.GetInt ("Level") == 3) {
					print ("L3");
					PlayerPrefs.SetInt ("Level", 4);
				} else if (PlayerPrefs.GetInt ("Level") == 4) {
					print ("L4");
					PlayerPrefs.SetInt ("Level", 5);
				} else if (PlayerPrefs.GetInt ("Level") == 5) {
					print ("L5");
					PlayerPrefs.SetInt ("Level", 6);
				} else if (PlayerPrefs.GetInt ("Level") == 6) {
					print ("L6");
					PlayerPrefs.SetInt ("Level", 7);
				} else if (PlayerPrefs.GetInt ("Level") == 7) {
					print ("L7");
					PlayerPrefs.SetInt("Level",8);
				}
				
				
			}
		
	}
}
