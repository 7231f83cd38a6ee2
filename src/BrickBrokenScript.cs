/*
 * Turns a crane-ball collision with one of a level's walls into falling bricks, a shared break
 * count and a timed crane move, and raises a win panel when the count reaches the level's wall
 * total (three, or four on level 8). Level 7 instead fills a water tank on the first ball hit. The
 * level comes from the levelConditions preference, and each wall component identifies itself by
 * its GameObject name. A counted hit freezes the controls and then uses Invoke to run wait1 and
 * wait. wait moves the Broker_Crane and later hands control back through wait2, sometimes by way
 * of the wait3, wait31 to wait33 or wait5 and wait51 chains. NextLevel stores the unlocked level
 * back in preferences.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Sits on each wall object. The handlers branch on gameObject.name (Wall1 to Wall4), so on levels
/// other than 7 a component with any other name only ever counts nothing.
/// </summary>
public class BrickBrokenScript : MonoBehaviour
{
    public GameObject Next;

    /// <summary>
    /// left and right hold tk2dButton components that wait2 switches on when a crane move ends.
    /// water is only activated by the level 7 tank hit.
    /// </summary>
    public GameObject left, right, water;

    public CraneController cc;

    /// <summary>
    /// level[0] carries the tk2dSprite whose id changes on a win. controls is used at indices 0 to
    /// 6: 0, 1 and 4 are Rigidbodies frozen during a move, 2 is paused and rotated through iTween,
    /// and 3, 5 and 6 have their transforms set directly. walls supplies each wall's AudioSource.
    /// Level 8 therefore needs four walls, and level 5 needs seven controls.
    /// </summary>
    public GameObject[] level, controls, walls;

    /// <summary>
    /// Per-component flag. It becomes true on this wall's counted crane-ball hit and is cleared by
    /// wait2 on the same component. While it is true, every levelConditions block in
    /// OnCollisionEnter is skipped, so repeat bounces of the ball on this wall during a crane move
    /// are ignored.
    /// </summary>
    private bool check;

    private void Start()
    {
        // Resets the shared tank counter whenever one of these components starts, so a level 7 run
        // begins at zero and its first ball hit makes the count 1.
        GameManager.Instance.CounterForTank = 0;
        check = false;
    }

    /// <summary>
    /// Runs as a coroutine so the water-tower branch can wait before showing the win. Each
    /// levelConditions block runs only while check is false, and a crane-ball hit sets it, so one
    /// ball hit is handled per wall until wait2 clears the flag; a hit by anything else leaves the
    /// wall open.
    /// </summary>
    private IEnumerator OnCollisionEnter(Collision other)
    {
        // Level 2 block. Levels 3 to 6 and 8 repeat the same steps and differ only in arrow names,
        // the controls[3] angle, the sprite id on a win and, for level 8, a fourth wall.
        if (PlayerPrefs.GetInt("levelConditions") == 2 && check == false)
        {
            // check becomes true only when the other collider belongs to one of the two crane-ball
            // objects. Any other contact leaves it false, so the wall can still count a later ball
            // hit.
            check = other.gameObject.name == "Crane_Ball" || other.gameObject.name == "Crane_BallStrep";
            Debug.Log("okkk");
            // Exactly one of the Wall branches matches a given component, because each tests this
            // object's own name.
            if (gameObject.name == "Wall1")
            {
                // controls[2] is paused on any contact with a named wall, ball or not. Only after
                // a ball hit does wait1 set it rotating again.
                iTween.Pause(controls[2]);
                if (other.gameObject.name == "Crane_Ball" || other.gameObject.name == "Crane_BallStrep")
                {
                    walls[0].GetComponent<AudioSource>().Play();
                    // Turning off isKinematic on every child lets the bricks fall under physics.
                    // Each child is expected to have a Rigidbody, because GetComponent is used
                    // without a null test.
                    for (var i = 0; i < gameObject.transform.childCount; i++)
                    {
                        gameObject.transform.GetChild(i).GetComponent<Rigidbody>().isKinematic = false;
                    }
                    // a lives on the shared GameManager, so it counts breaks across all wall
                    // components of the level. For example, after Wall1 and Wall2 it is 2, and a
                    // Wall3 ball hit makes it 3. wait and the Wall3 win test both branch on this
                    // value.
                    GameManager.Instance.a = GameManager.Instance.a + 1;
                    Debug.Log("ok");
                    // Makes controls 0, 1 and 4 kinematic so physics doesn't move them while the
                    // crane relocates. wait2 makes them dynamic again when the move ends.
                    controls[0].GetComponent<Rigidbody>().isKinematic = true;
                    controls[1].GetComponent<Rigidbody>().isKinematic = true;
                    controls[4].GetComponent<Rigidbody>().isKinematic = true;
                    // Only the Wall1 branches clear these two crane-rotation flags on GameManager.
                    GameManager.Instance.is_craneRotate = false;
                    GameManager.Instance.is_craneRotateLeft = false;
                    // Hides this wall's guide arrow. Arrow names follow level.wall in the code, so
                    // Arrow2.1 is level 2, Wall1 and Arrow8.4 is level 8, Wall4.
                    GameObject.Find("Arrow2.1").GetComponent<MeshRenderer>().enabled = false;
                    // A tween with time 0 makes BgCrane jump to y 5 at once. wait2 jumps it back
                    // to y 0 when control returns.
                    iTween.MoveTo(GameObject.Find("BgCrane"), iTween.Hash("y", 5f, "time", 0f, "easetype", iTween.EaseType.linear));
                    // Order after the hit: wait1 at 0.75 s starts turning controls[2], and wait at
                    // 1.5 s starts the crane move. Both run on this component, so its check stays
                    // set until the chain reaches wait2.
                    Invoke("wait1", 0.75f);
                    // Snaps controls[3] instantly, with no tween. The angle depends on the level:
                    // 180 here, 90 on levels 3 and 8, -90 on level 5, 0 on level 6, and on level 4
                    // it is -90 for Wall1 and 180 for Wall2.
                    controls[3].transform.localRotation = Quaternion.Euler(0f, 180f, 0f);
                    Invoke("wait", 1.5f);
                }
            }
            if (gameObject.name == "Wall2")
            {
                iTween.Pause(controls[2]);
                if (other.gameObject.name == "Crane_Ball" || other.gameObject.name == "Crane_BallStrep")
                {
                    walls[1].GetComponent<AudioSource>().Play();
                    for (var i = 0; i < gameObject.transform.childCount; i++)
                    {
                        gameObject.transform.GetChild(i).GetComponent<Rigidbody>().isKinematic = false;
                    }
                    Debug.Log("ok1");
                    GameManager.Instance.a = GameManager.Instance.a + 1;
                    controls[0].GetComponent<Rigidbody>().isKinematic = true;
                    controls[1].GetComponent<Rigidbody>().isKinematic = true;
                    controls[4].GetComponent<Rigidbody>().isKinematic = true;
                    GameObject.Find("Arrow2.2").GetComponent<MeshRenderer>().enabled = false;
                    iTween.MoveTo(GameObject.Find("BgCrane"), iTween.Hash("y", 5f, "time", 0f, "easetype", iTween.EaseType.linear));
                    Invoke("wait1", 0.75f);
                    controls[3].transform.localRotation = Quaternion.Euler(0f, 180f, 0f);
                    Invoke("wait", 1.5f);
                }
            }
            if (gameObject.name == "Wall3")
            {
                iTween.Pause(controls[2]);
                if (other.gameObject.name == "Crane_Ball" || other.gameObject.name == "Crane_BallStrep")
                {
                    walls[2].GetComponent<AudioSource>().Play();
                    for (var i = 0; i < gameObject.transform.childCount; i++)
                    {
                        gameObject.transform.GetChild(i).GetComponent<Rigidbody>().isKinematic = false;
                    }
                    Debug.Log("ok2");
                    GameManager.Instance.a = GameManager.Instance.a + 1;
                    controls[0].GetComponent<Rigidbody>().isKinematic = true;
                    controls[1].GetComponent<Rigidbody>().isKinematic = true;
                    controls[4].GetComponent<Rigidbody>().isKinematic = true;
                    GameObject.Find("Arrow2.3").GetComponent<MeshRenderer>().enabled = false;
                    // Wall3 ends the level only when the shared count is exactly 3, meaning two
                    // other counted breaks came first. Wall3 never schedules wait, so its
                    // crane-move steps above don't apply here.
                    if (GameManager.Instance.a == 3)
                    {
                        // A round already lost (game over, or the time is over) is not won.
                        if (!GameManager.Instance.gameover && !GameManager.Instance.time)
                        {
                            GameManager.Instance.win = true;
                            if (PlayerPrefs.GetInt("levelConditions") == 2)
                            {
                                // The sprite id set on a win is one less than the level number: 1
                                // for level 2, rising to 6 for level 7.
                                level[0].GetComponent<tk2dSprite>().spriteId = 1;
                            }
                            // Slides the LevelComplete panel to local (0, 0) over 0.75 s. When the
                            // tween finishes, iTween calls ad on this wall's GameObject, because
                            // it is named as the oncomplete target.
                            iTween.MoveTo(GameObject.Find("LevelComplete"), iTween.Hash("x", 0f, "y", 0f, "time", 0.75f, "islocal", true, "easetype", iTween.EaseType.easeInCirc, "oncomplete", "ad", "oncompletetarget", gameObject));
                            // NextLevel runs at once, while the panel is still sliding in, so the
                            // unlocked level is saved as soon as the win is decided.
                            NextLevel();
                            // TimerBg and its GamePlayScript are looked up by name on every call.
                            // onetime is set before CraneControllerZero runs.
                            GameObject.Find("TimerBg").GetComponent<GamePlayScript>().onetime = true;
                            GameObject.Find("TimerBg").GetComponent<GamePlayScript>().CraneControllerZero();
                        }
                    }
                }
            }
        }
        // Level 3 follows the level 2 flow with Arrow3.x arrows, controls[3] turned to 90, and
        // crane moves along x in wait.
        if (PlayerPrefs.GetInt("levelConditions") == 3 && check == false)
        {
            check = other.gameObject.name == "Crane_Ball" || other.gameObject.name == "Crane_BallStrep";
            Debug.Log("okkk");
            if (gameObject.name == "Wall1")
            {
                iTween.Pause(controls[2]);
                if (other.gameObject.name == "Crane_Ball" || other.gameObject.name == "Crane_BallStrep")
                {
                    walls[0].GetComponent<AudioSource>().Play();
                    for (var i = 0; i < gameObject.transform.childCount; i++)
                    {
                        gameObject.transform.GetChild(i).GetComponent<Rigidbody>().isKinematic = false;
                    }
                    GameManager.Instance.a = GameManager.Instance.a + 1;
                    Debug.Log("ok");
                    controls[0].GetComponent<Rigidbody>().isKinematic = true;
                    controls[1].GetComponent<Rigidbody>().isKinematic = true;
                    controls[4].GetComponent<Rigidbody>().isKinematic = true;
                    GameManager.Instance.is_craneRotate = false;
                    GameManager.Instance.is_craneRotateLeft = false;
                    GameObject.Find("Arrow3.1").GetComponent<MeshRenderer>().enabled = false;
                    iTween.MoveTo(GameObject.Find("BgCrane"), iTween.Hash("y", 5f, "time", 0f, "easetype", iTween.EaseType.linear));
                    Invoke("wait1", 0.75f);
                    controls[3].transform.localRotation = Quaternion.Euler(0f, 90f, 0f);
                    Invoke("wait", 1.5f);
                }
            }
            if (gameObject.name == "Wall2")
            {
                iTween.Pause(controls[2]);
                if (other.gameObject.name == "Crane_Ball" || other.gameObject.name == "Crane_BallStrep")
                {
                    walls[1].GetComponent<AudioSource>().Play();
                    for (var i = 0; i < gameObject.transform.childCount; i++)
                    {
                        gameObject.transform.GetChild(i).GetComponent<Rigidbody>().isKinematic = false;
                    }
                    Debug.Log("ok1");
                    GameManager.Instance.a = GameManager.Instance.a + 1;
                    controls[0].GetComponent<Rigidbody>().isKinematic = true;
                    controls[1].GetComponent<Rigidbody>().isKinematic = true;
                    controls[4].GetComponent<Rigidbody>().isKinematic = true;
                    GameObject.Find("Arrow3.2").GetComponent<MeshRenderer>().enabled = false;
                    iTween.MoveTo(GameObject.Find("BgCrane"), iTween.Hash("y", 5f, "time", 0f, "easetype", iTween.EaseType.linear));
                    Invoke("wait1", 0.75f);
                    controls[3].transform.localRotation = Quaternion.Euler(0f, 90f, 0f);
                    Invoke("wait", 1.5f);
                }
            }
            if (gameObject.name == "Wall3")
            {
                iTween.Pause(controls[2]);
                if (other.gameObject.name == "Crane_Ball" || other.gameObject.name == "Crane_BallStrep")
                {
                    walls[2].GetComponent<AudioSource>().Play();
                    for (var i = 0; i < gameObject.transform.childCount; i++)
                    {
                        gameObject.transform.GetChild(i).GetComponent<Rigidbody>().isKinematic = false;
                    }
                    Debug.Log("ok2");
                    GameManager.Instance.a = GameManager.Instance.a + 1;
                    controls[0].GetComponent<Rigidbody>().isKinematic = true;
                    controls[1].GetComponent<Rigidbody>().isKinematic = true;
                    controls[4].GetComponent<Rigidbody>().isKinematic = true;
                    GameObject.Find("Arrow3.3").GetComponent<MeshRenderer>().enabled = false;
                    if (GameManager.Instance.a == 3)
                    {
                        if (!GameManager.Instance.gameover && !GameManager.Instance.time)
                        {
                            GameManager.Instance.win = true;
                            if (PlayerPrefs.GetInt("levelConditions") == 3)
                            {
                                level[0].GetComponent<tk2dSprite>().spriteId = 2;
                            }
                            iTween.MoveTo(GameObject.Find("LevelComplete"), iTween.Hash("x", 0f, "y", 0f, "time", 0.75f, "islocal", true, "easetype", iTween.EaseType.easeInCirc, "oncomplete", "ad", "oncompletetarget", gameObject));
                            NextLevel();
                            GameObject.Find("TimerBg").GetComponent<GamePlayScript>().onetime = true;
                            GameObject.Find("TimerBg").GetComponent<GamePlayScript>().CraneControllerZero();
                        }
                    }
                }
            }
        }
        // Level 4. Unlike level 2, wait sends both moving hits through wait3, which snaps and
        // turns the crane between legs.
        if (PlayerPrefs.GetInt("levelConditions") == 4 && check == false)
        {
            check = other.gameObject.name == "Crane_Ball" || other.gameObject.name == "Crane_BallStrep";
            if (gameObject.name == "Wall1")
            {
                iTween.Pause(controls[2]);
                if (other.gameObject.name == "Crane_Ball" || other.gameObject.name == "Crane_BallStrep")
                {
                    walls[0].GetComponent<AudioSource>().Play();
                    for (var i = 0; i < gameObject.transform.childCount; i++)
                    {
                        gameObject.transform.GetChild(i).GetComponent<Rigidbody>().isKinematic = false;
                    }
                    GameManager.Instance.a = GameManager.Instance.a + 1;
                    controls[0].GetComponent<Rigidbody>().isKinematic = true;
                    controls[1].GetComponent<Rigidbody>().isKinematic = true;
                    controls[4].GetComponent<Rigidbody>().isKinematic = true;
                    GameManager.Instance.is_craneRotate = false;
                    GameManager.Instance.is_craneRotateLeft = false;
                    GameObject.Find("Arrow4.1").GetComponent<MeshRenderer>().enabled = false;
                    iTween.MoveTo(GameObject.Find("BgCrane"), iTween.Hash("y", 5f, "time", 0f, "easetype", iTween.EaseType.linear));
                    Invoke("wait1", 0.75f);
                    // Level 4, Wall1 faces controls[3] to -90, while Wall2 below uses 180.
                    controls[3].transform.localRotation = Quaternion.Euler(0f, -90f, 0f);
                    Invoke("wait", 1.5f);
                }
            }
            if (gameObject.name == "Wall2")
            {
                iTween.Pause(controls[2]);
                Debug.Log(other.gameObject.name);
                if (other.gameObject.name == "Crane_Ball" || other.gameObject.name == "Crane_BallStrep")
                {
                    walls[1].GetComponent<AudioSource>().Play();
                    for (var i = 0; i < gameObject.transform.childCount; i++)
                    {
                        gameObject.transform.GetChild(i).GetComponent<Rigidbody>().isKinematic = false;
                    }
                    GameManager.Instance.a = GameManager.Instance.a + 1;
                    controls[0].GetComponent<Rigidbody>().isKinematic = true;
                    controls[1].GetComponent<Rigidbody>().isKinematic = true;
                    controls[4].GetComponent<Rigidbody>().isKinematic = true;
                    GameObject.Find("Arrow4.2").GetComponent<MeshRenderer>().enabled = false;
                    iTween.MoveTo(GameObject.Find("BgCrane"), iTween.Hash("y", 5f, "time", 0f, "easetype", iTween.EaseType.linear));
                    Invoke("wait1", 0.75f);
                    controls[3].transform.localRotation = Quaternion.Euler(0f, 180f, 0f);
                    Invoke("wait", 1.5f);
                }
            }
            if (gameObject.name == "Wall3")
            {
                iTween.Pause(controls[2]);
                if (other.gameObject.name == "Crane_Ball" || other.gameObject.name == "Crane_BallStrep")
                {
                    walls[2].GetComponent<AudioSource>().Play();
                    for (var i = 0; i < gameObject.transform.childCount; i++)
                    {
                        gameObject.transform.GetChild(i).GetComponent<Rigidbody>().isKinematic = false;
                    }
                    GameManager.Instance.a = GameManager.Instance.a + 1;
                    controls[0].GetComponent<Rigidbody>().isKinematic = true;
                    controls[1].GetComponent<Rigidbody>().isKinematic = true;
                    controls[4].GetComponent<Rigidbody>().isKinematic = true;
                    GameObject.Find("Arrow4.3").GetComponent<MeshRenderer>().enabled = false;
                    if (GameManager.Instance.a == 3)
                    {
                        if (!GameManager.Instance.gameover && !GameManager.Instance.time)
                        {
                            GameManager.Instance.win = true;
                            if (PlayerPrefs.GetInt("levelConditions") == 4)
                            {
                                level[0].GetComponent<tk2dSprite>().spriteId = 3;
                            }
                            iTween.MoveTo(GameObject.Find("LevelComplete"), iTween.Hash("x", 0f, "y", 0f, "time", 0.75f, "islocal", true, "easetype", iTween.EaseType.easeInCirc, "oncomplete", "ad", "oncompletetarget", gameObject));
                            NextLevel();
                            GameObject.Find("TimerBg").GetComponent<GamePlayScript>().onetime = true;
                            GameObject.Find("TimerBg").GetComponent<GamePlayScript>().CraneControllerZero();
                        }
                    }
                }
            }
        }
        // Level 5. controls[3] goes to -90 on both moving hits, and the second move continues
        // through wait5 and wait51.
        if (PlayerPrefs.GetInt("levelConditions") == 5 && check == false)
        {
            check = other.gameObject.name == "Crane_Ball" || other.gameObject.name == "Crane_BallStrep";
            if (gameObject.name == "Wall1")
            {
                iTween.Pause(controls[2]);
                if (other.gameObject.name == "Crane_Ball" || other.gameObject.name == "Crane_BallStrep")
                {
                    walls[0].GetComponent<AudioSource>().Play();
                    for (var i = 0; i < gameObject.transform.childCount; i++)
                    {
                        gameObject.transform.GetChild(i).GetComponent<Rigidbody>().isKinematic = false;
                    }
                    GameManager.Instance.a = GameManager.Instance.a + 1;
                    controls[0].GetComponent<Rigidbody>().isKinematic = true;
                    controls[1].GetComponent<Rigidbody>().isKinematic = true;
                    controls[4].GetComponent<Rigidbody>().isKinematic = true;
                    GameManager.Instance.is_craneRotate = false;
                    GameManager.Instance.is_craneRotateLeft = false;
                    GameObject.Find("Arrow5.1").GetComponent<MeshRenderer>().enabled = false;
                    iTween.MoveTo(GameObject.Find("BgCrane"), iTween.Hash("y", 5f, "time", 0f, "easetype", iTween.EaseType.linear));
                    Invoke("wait1", 0.75f);
                    controls[3].transform.localRotation = Quaternion.Euler(0f, -90f, 0f);
                    Invoke("wait", 1.5f);
                }
            }
            if (gameObject.name == "Wall2")
            {
                iTween.Pause(controls[2]);
                if (other.gameObject.name == "Crane_Ball" || other.gameObject.name == "Crane_BallStrep")
                {
                    walls[1].GetComponent<AudioSource>().Play();
                    for (var i = 0; i < gameObject.transform.childCount; i++)
                    {
                        gameObject.transform.GetChild(i).GetComponent<Rigidbody>().isKinematic = false;
                    }
                    GameManager.Instance.a = GameManager.Instance.a + 1;
                    controls[0].GetComponent<Rigidbody>().isKinematic = true;
                    controls[1].GetComponent<Rigidbody>().isKinematic = true;
                    controls[4].GetComponent<Rigidbody>().isKinematic = true;
                    GameObject.Find("Arrow5.2").GetComponent<MeshRenderer>().enabled = false;
                    iTween.MoveTo(GameObject.Find("BgCrane"), iTween.Hash("y", 5f, "time", 0f, "easetype", iTween.EaseType.linear));
                    Invoke("wait1", 0.75f);
                    controls[3].transform.localRotation = Quaternion.Euler(0f, -90f, 0f);
                    Invoke("wait", 1.5f);
                }
            }
            if (gameObject.name == "Wall3")
            {
                iTween.Pause(controls[2]);
                if (other.gameObject.name == "Crane_Ball" || other.gameObject.name == "Crane_BallStrep")
                {
                    walls[2].GetComponent<AudioSource>().Play();
                    for (var i = 0; i < gameObject.transform.childCount; i++)
                    {
                        gameObject.transform.GetChild(i).GetComponent<Rigidbody>().isKinematic = false;
                    }
                    GameManager.Instance.a = GameManager.Instance.a + 1;
                    controls[0].GetComponent<Rigidbody>().isKinematic = true;
                    controls[1].GetComponent<Rigidbody>().isKinematic = true;
                    controls[4].GetComponent<Rigidbody>().isKinematic = true;
                    GameObject.Find("Arrow5.3").GetComponent<MeshRenderer>().enabled = false;
                    if (GameManager.Instance.a == 3)
                    {
                        if (!GameManager.Instance.gameover && !GameManager.Instance.time)
                        {
                            GameManager.Instance.win = true;
                            if (PlayerPrefs.GetInt("levelConditions") == 5)
                            {
                                level[0].GetComponent<tk2dSprite>().spriteId = 4;
                            }
                            iTween.MoveTo(GameObject.Find("LevelComplete"), iTween.Hash("x", 0f, "y", 0f, "time", 0.75f, "islocal", true, "easetype", iTween.EaseType.easeInCirc, "oncomplete", "ad", "oncompletetarget", gameObject));
                            NextLevel();
                            GameObject.Find("TimerBg").GetComponent<GamePlayScript>().onetime = true;
                            GameObject.Find("TimerBg").GetComponent<GamePlayScript>().CraneControllerZero();
                        }
                    }
                }
            }
        }
        // Level 6. controls[3] is reset to 0 on both moving hits, and wait moves the crane along z
        // over 4 s.
        if (PlayerPrefs.GetInt("levelConditions") == 6 && check == false)
        {
            check = other.gameObject.name == "Crane_Ball" || other.gameObject.name == "Crane_BallStrep";
            if (gameObject.name == "Wall1")
            {
                iTween.Pause(controls[2]);
                if (other.gameObject.name == "Crane_Ball" || other.gameObject.name == "Crane_BallStrep")
                {
                    walls[0].GetComponent<AudioSource>().Play();
                    for (var i = 0; i < gameObject.transform.childCount; i++)
                    {
                        gameObject.transform.GetChild(i).GetComponent<Rigidbody>().isKinematic = false;
                    }
                    GameManager.Instance.a = GameManager.Instance.a + 1;
                    controls[0].GetComponent<Rigidbody>().isKinematic = true;
                    controls[1].GetComponent<Rigidbody>().isKinematic = true;
                    controls[4].GetComponent<Rigidbody>().isKinematic = true;
                    GameManager.Instance.is_craneRotate = false;
                    GameManager.Instance.is_craneRotateLeft = false;
                    GameObject.Find("Arrow6.1").GetComponent<MeshRenderer>().enabled = false;
                    iTween.MoveTo(GameObject.Find("BgCrane"), iTween.Hash("y", 5f, "time", 0f, "easetype", iTween.EaseType.linear));
                    Invoke("wait1", 0.75f);
                    controls[3].transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
                    Invoke("wait", 1.5f);
                }
            }
            if (gameObject.name == "Wall2")
            {
                iTween.Pause(controls[2]);
                if (other.gameObject.name == "Crane_Ball" || other.gameObject.name == "Crane_BallStrep")
                {
                    walls[1].GetComponent<AudioSource>().Play();
                    for (var i = 0; i < gameObject.transform.childCount; i++)
                    {
                        gameObject.transform.GetChild(i).GetComponent<Rigidbody>().isKinematic = false;
                    }
                    Debug.Log("ok1");
                    GameManager.Instance.a = GameManager.Instance.a + 1;
                    controls[0].GetComponent<Rigidbody>().isKinematic = true;
                    controls[1].GetComponent<Rigidbody>().isKinematic = true;
                    controls[4].GetComponent<Rigidbody>().isKinematic = true;
                    GameObject.Find("Arrow6.2").GetComponent<MeshRenderer>().enabled = false;
                    iTween.MoveTo(GameObject.Find("BgCrane"), iTween.Hash("y", 5f, "time", 0f, "easetype", iTween.EaseType.linear));
                    Invoke("wait1", 0.75f);
                    controls[3].transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
                    Invoke("wait", 1.5f);
                }
            }
            if (gameObject.name == "Wall3")
            {
                Debug.Log("ok1");
                Debug.Log(other.gameObject.name);
                iTween.Pause(controls[2]);
                if (other.gameObject.name == "Crane_Ball" || other.gameObject.name == "Crane_BallStrep")
                {
                    walls[2].GetComponent<AudioSource>().Play();
                    for (var i = 0; i < gameObject.transform.childCount; i++)
                    {
                        gameObject.transform.GetChild(i).GetComponent<Rigidbody>().isKinematic = false;
                    }
                    Debug.Log("ok2");
                    GameManager.Instance.a = GameManager.Instance.a + 1;
                    controls[0].GetComponent<Rigidbody>().isKinematic = true;
                    controls[1].GetComponent<Rigidbody>().isKinematic = true;
                    controls[4].GetComponent<Rigidbody>().isKinematic = true;
                    GameObject.Find("Arrow6.3").GetComponent<MeshRenderer>().enabled = false;
                    if (GameManager.Instance.a == 3)
                    {
                        if (!GameManager.Instance.gameover && !GameManager.Instance.time)
                        {
                            GameManager.Instance.win = true;
                            if (PlayerPrefs.GetInt("levelConditions") == 6)
                            {
                                level[0].GetComponent<tk2dSprite>().spriteId = 5;
                            }
                            iTween.MoveTo(GameObject.Find("LevelComplete"), iTween.Hash("x", 0f, "y", 0f, "time", 0.75f, "islocal", true, "easetype", iTween.EaseType.easeInCirc, "oncomplete", "ad", "oncompletetarget", gameObject));
                            NextLevel();
                            GameObject.Find("TimerBg").GetComponent<GamePlayScript>().onetime = true;
                            GameObject.Find("TimerBg").GetComponent<GamePlayScript>().CraneControllerZero();
                        }
                    }
                }
            }
        }
        // Level 7 has a single target. The wall name is not checked, and instead of the wall count
        // a, it counts ball hits in CounterForTank.
        if (PlayerPrefs.GetInt("levelConditions") == 7 && check == false)
        {
            // A non-ball contact neither changes check nor the counter here, so only crane-ball
            // hits advance the tank sequence.
            if (other.gameObject.name == "Crane_Ball" || other.gameObject.name == "Crane_BallStrep")
            {
                // CounterForTank is shared on GameManager and reset in Start. The first ball hit
                // makes it 1, and a later hit only reaches here if check is still false.
                GameManager.Instance.CounterForTank = GameManager.Instance.CounterForTank + 1;
                // Only the count of exactly 1 starts the tank sequence. check is set to true
                // inside it, so while it holds, this component skips every further collision.
                if (GameManager.Instance.CounterForTank == 1)
                {
                    // Shows the water object at the moment of the hit, before any tower animation
                    // starts.
                    water.SetActive(true);
                    iTween.Pause(controls[2]);
                    GameObject.Find("Arrow7.1").GetComponent<MeshRenderer>().enabled = false;
                    GameObject.Find("TimerBg").GetComponent<GamePlayScript>().CraneControllerZero();
                    check = true;
                    walls[0].GetComponent<AudioSource>().Play();
                    // Three 4 s tweens with delays of 0.3, 0.5 and 0.8 s move and tilt Crane_Tower
                    // and raise Water_Tower_Opaque. The last one ends at 0.8 + 4 = 4.8 s, inside
                    // the 6 s wait below.
                    iTween.MoveTo(GameObject.Find("Crane_Tower"), iTween.Hash("x", -25.85f, "y", 18.6f, "z", -380.4482f, "time", 4f, "islocal", true, "delay", 0.8f, "easetype", iTween.EaseType.linear));
                    iTween.RotateTo(GameObject.Find("Crane_Tower"), iTween.Hash("x", 95.7f, "y", 0f, "time", 4f, "islocal", true, "delay", 0.3f, "easetype", iTween.EaseType.linear));
                    iTween.MoveTo(GameObject.Find("Water_Tower_Opaque"), iTween.Hash("y", 12.1f, "time", 4f, "islocal", true, "delay", 0.5f, "easetype", iTween.EaseType.linear));
                    // This works only because OnCollisionEnter returns IEnumerator, which Unity
                    // runs as a coroutine. The gameover and time flags are read after the 6 s
                    // wait, not at the hit.
                    yield return new WaitForSeconds(6f);
                    if (!GameManager.Instance.gameover && !GameManager.Instance.time)
                    {
                        GameManager.Instance.win = true;
                        if (PlayerPrefs.GetInt("levelConditions") == 7)
                        {
                            // Level 7 uses sprite id 6.
                            level[0].GetComponent<tk2dSprite>().spriteId = 6;
                        }
                        iTween.MoveTo(GameObject.Find("LevelComplete"), iTween.Hash("x", 0f, "y", 0f, "time", 0.75f, "islocal", true, "easetype", iTween.EaseType.easeInCirc, "oncomplete", "ad", "oncompletetarget", gameObject));
                        // On this level CraneControllerZero was already called at the hit, so only
                        // onetime is set here before NextLevel.
                        GameObject.Find("TimerBg").GetComponent<GamePlayScript>().onetime = true;
                        NextLevel();
                    }
                }
            }
        }
        // Level 8 has four walls. Wall1 to Wall3 each hand off to wait with a at 1, 2 or 3, and
        // only Wall4 can end the level.
        if (PlayerPrefs.GetInt("levelConditions") == 8 && check == false)
        {
            check = other.gameObject.name == "Crane_Ball" || other.gameObject.name == "Crane_BallStrep";
            Debug.Log("okkk");
            if (gameObject.name == "Wall1")
            {
                iTween.Pause(controls[2]);
                Debug.Log(other.gameObject.name);
                if (other.gameObject.name == "Crane_Ball" || other.gameObject.name == "Crane_BallStrep")
                {
                    walls[0].GetComponent<AudioSource>().Play();
                    Debug.Log("ok1");
                    for (var i = 0; i < gameObject.transform.childCount; i++)
                    {
                        gameObject.transform.GetChild(i).GetComponent<Rigidbody>().isKinematic = false;
                    }
                    GameManager.Instance.a = GameManager.Instance.a + 1;
                    controls[0].GetComponent<Rigidbody>().isKinematic = true;
                    controls[1].GetComponent<Rigidbody>().isKinematic = true;
                    controls[4].GetComponent<Rigidbody>().isKinematic = true;
                    GameManager.Instance.is_craneRotate = false;
                    GameManager.Instance.is_craneRotateLeft = false;
                    GameObject.Find("Arrow8.1").GetComponent<MeshRenderer>().enabled = false;
                    iTween.MoveTo(GameObject.Find("BgCrane"), iTween.Hash("y", 5f, "time", 0f, "easetype", iTween.EaseType.linear));
                    Invoke("wait1", 0.75f);
                    controls[3].transform.localRotation = Quaternion.Euler(0f, 90f, 0f);
                    Invoke("wait", 1.5f);
                }
            }
            if (gameObject.name == "Wall2")
            {
                iTween.Pause(controls[2]);
                Debug.Log(other.gameObject.name);
                if (other.gameObject.name == "Crane_Ball" || other.gameObject.name == "Crane_BallStrep")
                {
                    walls[1].GetComponent<AudioSource>().Play();
                    for (var i = 0; i < gameObject.transform.childCount; i++)
                    {
                        gameObject.transform.GetChild(i).GetComponent<Rigidbody>().isKinematic = false;
                    }
                    Debug.Log("ok1");
                    GameManager.Instance.a = GameManager.Instance.a + 1;
                    controls[0].GetComponent<Rigidbody>().isKinematic = true;
                    controls[1].GetComponent<Rigidbody>().isKinematic = true;
                    controls[4].GetComponent<Rigidbody>().isKinematic = true;
                    GameObject.Find("Arrow8.2").GetComponent<MeshRenderer>().enabled = false;
                    iTween.MoveTo(GameObject.Find("BgCrane"), iTween.Hash("y", 5f, "time", 0f, "easetype", iTween.EaseType.linear));
                    Invoke("wait1", 0.75f);
                    controls[3].transform.localRotation = Quaternion.Euler(0f, 90f, 0f);
                    Invoke("wait", 1.5f);
                }
            }
            if (gameObject.name == "Wall3")
            {
                iTween.Pause(controls[2]);
                Debug.Log(other.gameObject.name);
                if (other.gameObject.name == "Crane_Ball" || other.gameObject.name == "Crane_BallStrep")
                {
                    walls[2].GetComponent<AudioSource>().Play();
                    for (var i = 0; i < gameObject.transform.childCount; i++)
                    {
                        gameObject.transform.GetChild(i).GetComponent<Rigidbody>().isKinematic = false;
                    }
                    Debug.Log("ok1");
                    GameManager.Instance.a = GameManager.Instance.a + 1;
                    controls[0].GetComponent<Rigidbody>().isKinematic = true;
                    controls[1].GetComponent<Rigidbody>().isKinematic = true;
                    controls[4].GetComponent<Rigidbody>().isKinematic = true;
                    GameObject.Find("Arrow8.3").GetComponent<MeshRenderer>().enabled = false;
                    iTween.MoveTo(GameObject.Find("BgCrane"), iTween.Hash("y", 5f, "time", 0f, "easetype", iTween.EaseType.linear));
                    Invoke("wait1", 0.75f);
                    controls[3].transform.localRotation = Quaternion.Euler(0f, 90f, 0f);
                    Invoke("wait", 1.5f);
                }
            }
            // Wall4 plays walls[3]'s audio, so the walls array needs a fourth entry on this level.
            if (gameObject.name == "Wall4")
            {
                Debug.Log("ok1");
                Debug.Log(other.gameObject.name);
                iTween.Pause(controls[2]);
                if (other.gameObject.name == "Crane_Ball" || other.gameObject.name == "Crane_BallStrep")
                {
                    walls[3].GetComponent<AudioSource>().Play();
                    for (var i = 0; i < gameObject.transform.childCount; i++)
                    {
                        gameObject.transform.GetChild(i).GetComponent<Rigidbody>().isKinematic = false;
                    }
                    Debug.Log("ok2");
                    GameManager.Instance.a = GameManager.Instance.a + 1;
                    controls[0].GetComponent<Rigidbody>().isKinematic = true;
                    controls[1].GetComponent<Rigidbody>().isKinematic = true;
                    controls[4].GetComponent<Rigidbody>().isKinematic = true;
                    GameObject.Find("Arrow8.4").GetComponent<MeshRenderer>().enabled = false;
                    // Level 8's win needs a count of 4. It slides the Win panel instead of
                    // LevelComplete, and it sets no sprite and makes no NextLevel call.
                    if (GameManager.Instance.a == 4)
                    {
                        if (!GameManager.Instance.gameover && !GameManager.Instance.time)
                        {
                            GameManager.Instance.win = true;
                            // Same 0.75 s slide to local (0, 0) as the other levels, also ending
                            // in a call to ad on this GameObject.
                            iTween.MoveTo(GameObject.Find("Win"), iTween.Hash("x", 0f, "y", 0f, "time", 0.75f, "islocal", true, "easetype", iTween.EaseType.easeInCirc, "oncomplete", "ad", "oncompletetarget", gameObject));
                            GameObject.Find("TimerBg").GetComponent<GamePlayScript>().onetime = true;
                            GameObject.Find("TimerBg").GetComponent<GamePlayScript>().CraneControllerZero();
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Sets the named object's position in its parent's space and its rotation in world space from
    /// Euler degrees. The object is looked up twice, and if no object has that name, Find returns
    /// null and the property access throws.
    /// </summary>
    void moveCrane(string name, Vector3 pos, Vector3 rot)
    {
        GameObject.Find(name).transform.localPosition = new Vector3(pos.x, pos.y, pos.z);
        GameObject.Find(name).transform.eulerAngles = new Vector3(rot.x, rot.y, rot.z);

    }
    /// <summary>
    /// Invoked 1.5 s after a counted hit. It picks the next crane move from the level and the
    /// shared count a. For each count a level lists, it calls tryerotae on TimerBg's
    /// GamePlayScript, tweens Broker_Crane along one local axis, and schedules the follow-up step
    /// after the same number of seconds as the tween. A count not listed for the level does
    /// nothing.
    /// </summary>
    public void wait()
    {
        Debug.Log(GameManager.Instance.a);
        // Level 2 moves along z: to 694 after the first counted wall and to 684 after the second,
        // each over 6 s.
        if (PlayerPrefs.GetInt("levelConditions") == 2)
        {

            if (GameManager.Instance.a == 1)
            {
                GameObject.Find("TimerBg").GetComponent<GamePlayScript>().tryerotae();
                // islocal makes 694 a coordinate in Broker_Crane's parent space. Only the z axis
                // is animated, so x and y stay where they are.
                iTween.MoveTo(GameObject.Find("Broker_Crane"), iTween.Hash("z", 694f, "easetype", iTween.EaseType.easeInOutQuad, "time", 6f, "islocal", true));
                // The delay equals the tween's 6 s, so control is handed back as the crane
                // arrives.
                Invoke("wait2", 6f);
            }
            else if(GameManager.Instance.a == 2)
            {
                GameObject.Find("TimerBg").GetComponent<GamePlayScript>().tryerotae();
                iTween.MoveTo(GameObject.Find("Broker_Crane"), iTween.Hash("z", 684f, "easetype", iTween.EaseType.easeInOutQuad, "time", 6f, "islocal", true));
                Invoke("wait2", 6f);
            }
        }
        // Level 3 moves along x instead, to 620.6 and then 630, each over 6 s.
        if (PlayerPrefs.GetInt("levelConditions") == 3)
        {
            if (GameManager.Instance.a == 1)
            {
                GameObject.Find("TimerBg").GetComponent<GamePlayScript>().tryerotae();
                iTween.MoveTo(GameObject.Find("Broker_Crane"), iTween.Hash("x", 620.6f, "easetype", iTween.EaseType.easeInOutQuad, "time", 6f, "islocal", true));
                Invoke("wait2", 6f);
            }
            else if (GameManager.Instance.a == 2)
            {
                GameObject.Find("TimerBg").GetComponent<GamePlayScript>().tryerotae();
                iTween.MoveTo(GameObject.Find("Broker_Crane"), iTween.Hash("x", 630f, "easetype", iTween.EaseType.easeInOutQuad, "time", 6f, "islocal", true));
                Invoke("wait2", 6f);
            }
        }
        // Level 4 uses 3 s legs ending in wait3. The first count moves along x to 575.5, and the
        // second moves along z to 575.2.
        if (PlayerPrefs.GetInt("levelConditions") == 4)
        {
            if (GameManager.Instance.a == 1)
            {
                GameObject.Find("TimerBg").GetComponent<GamePlayScript>().tryerotae();
                iTween.MoveTo(GameObject.Find("Broker_Crane"), iTween.Hash("x", 575.5f, "easetype", iTween.EaseType.easeInOutQuad, "time", 3f, "islocal", true));
                Invoke("wait3", 3f);
            }
            else if (GameManager.Instance.a == 2)
            {
                // The second count calls tryeror12 before tryerotae, the same pair and order that
                // wait33 uses for the final leg.
                GameObject.Find("TimerBg").GetComponent<GamePlayScript>().tryeror12();
                GameObject.Find("TimerBg").GetComponent<GamePlayScript>().tryerotae();
                iTween.MoveTo(GameObject.Find("Broker_Crane"), iTween.Hash("z", 575.2f, "easetype", iTween.EaseType.easeInOutQuad, "time", 3f, "islocal", true));
                Invoke("wait3", 3f);
            }
        }
        // Level 5: the first count goes to x 301.56 over 6 s and ends in wait2. The second goes to
        // x 319 over 3 s and continues in wait5.
        if (PlayerPrefs.GetInt("levelConditions") == 5)
        {
            if (GameManager.Instance.a == 1)
            {
                GameObject.Find("TimerBg").GetComponent<GamePlayScript>().tryerotae();
                iTween.MoveTo(GameObject.Find("Broker_Crane"), iTween.Hash("x", 301.56f, "easetype", iTween.EaseType.easeInOutQuad, "time", 6f, "islocal", true));
                Invoke("wait2", 6f);
            }
            else if (GameManager.Instance.a == 2)
            {
                GameObject.Find("TimerBg").GetComponent<GamePlayScript>().tryerotae();
                iTween.MoveTo(GameObject.Find("Broker_Crane"), iTween.Hash("x", 319f, "easetype", iTween.EaseType.easeInOutQuad, "time", 3f, "islocal", true));
                Invoke("wait5", 3f);
            }
        }
        // Level 6 moves along z to 379.36 and then 368.85, 4 s each, with wait2 after the same 4
        // s.
        if (PlayerPrefs.GetInt("levelConditions") == 6)
        {
            if (GameManager.Instance.a == 1)
            {
                GameObject.Find("TimerBg").GetComponent<GamePlayScript>().tryerotae();
                iTween.MoveTo(GameObject.Find("Broker_Crane"), iTween.Hash("z", 379.36f, "easetype", iTween.EaseType.easeInOutQuad, "time", 4f, "islocal", true));
                Invoke("wait2", 4f);
            }
            else if (GameManager.Instance.a == 2)
            {
                GameObject.Find("TimerBg").GetComponent<GamePlayScript>().tryerotae();
                iTween.MoveTo(GameObject.Find("Broker_Crane"), iTween.Hash("z", 368.85f, "easetype", iTween.EaseType.easeInOutQuad, "time", 4f, "islocal", true));
                Invoke("wait2", 4f);
            }
        }
        // Level 8 has three moving counts, going along x to 375.05, 366.83 and 360 over 3 s each.
        // The fourth count ends the level in OnCollisionEnter instead.
        if (PlayerPrefs.GetInt("levelConditions") == 8)
        {
            if (GameManager.Instance.a == 1)
            {
                GameObject.Find("TimerBg").GetComponent<GamePlayScript>().tryerotae();
                iTween.MoveTo(GameObject.Find("Broker_Crane"), iTween.Hash("x", 375.05f, "easetype", iTween.EaseType.easeInOutQuad, "time", 3f, "islocal", true));
                Invoke("wait2", 3f);
            }
            else if (GameManager.Instance.a == 2)
            {
                GameObject.Find("TimerBg").GetComponent<GamePlayScript>().tryerotae();
                iTween.MoveTo(GameObject.Find("Broker_Crane"), iTween.Hash("x", 366.83f, "easetype", iTween.EaseType.easeInOutQuad, "time", 3f, "islocal", true));
                Invoke("wait2", 3f);
            }
            else if (GameManager.Instance.a == 3)
            {
                GameObject.Find("TimerBg").GetComponent<GamePlayScript>().tryerotae();
                iTween.MoveTo(GameObject.Find("Broker_Crane"), iTween.Hash("x", 360f, "easetype", iTween.EaseType.easeInOutQuad, "time", 3f, "islocal", true));
                Invoke("wait2", 3f);
            }

        }
    }
    /// <summary>
    /// Ends every crane-move chain. It stops on TimerBg's GamePlayScript and undoes what the hit
    /// set: controls 0, 1 and 4 become dynamic, the left and right buttons are enabled, and BgCrane
    /// returns to y 0. It runs on the component whose hit started the chain, so that component's
    /// check is the one cleared.
    /// </summary>
    public void wait2()
    {
        // Only level 4's first move also calls tryeror11. Every other caller, including level 4's
        // second move arriving from wait33, takes the else branch.
        if (PlayerPrefs.GetInt("levelConditions") == 4 && GameManager.Instance.a == 1)
        {
            GameObject.Find("TimerBg").GetComponent<GamePlayScript>().tryestop();
            GameObject.Find("TimerBg").GetComponent<GamePlayScript>().tryeror11();
        }
        else
        {
            GameObject.Find("TimerBg").GetComponent<GamePlayScript>().tryestop();
        }
        // Undoes the freeze applied to the same three Rigidbodies at the hit.
        controls[0].GetComponent<Rigidbody>().isKinematic = false;
        controls[1].GetComponent<Rigidbody>().isKinematic = false;
        controls[4].GetComponent<Rigidbody>().isKinematic = false;
        // Both buttons are switched on when the move ends, through their tk2dButton components.
        left.GetComponent<tk2dButton>().enabled = true;
        right.GetComponent<tk2dButton>().enabled = true;
        // Zero-time tween, so BgCrane jumps back from y 5 to y 0.
        iTween.MoveTo(GameObject.Find("BgCrane"), iTween.Hash("y", 0f, "time", 0f, "easetype", iTween.EaseType.linear));
        // Cleared last, so this wall component accepts a crane-ball hit again only after
        // everything above has been restored.
        check = false;
    }
    /// <summary>
    /// Middle step of level 5's second move, run 3 s after the x tween. It stops, then snaps
    /// Broker_Crane to a fixed local position facing -180 and places controls[6] at a fixed pose,
    /// with no tweens.
    /// </summary>
    public void wait5()
    {
        GameObject.Find("TimerBg").GetComponent<GamePlayScript>().tryestop();
        GameObject.Find("Broker_Crane").transform.localPosition = new Vector3(318.04f, 1.46f, 100.2f);
        GameObject.Find("Broker_Crane").transform.localRotation = Quaternion.Euler(0f, -180f, 0f);
        controls[6].transform.localPosition = new Vector3(332f, 6.9f, 93.4f);
        controls[6].transform.localRotation = Quaternion.Euler(7.719f, -47.92f, 0f);
        // Waits 1 s before the final leg in wait51.
        Invoke("wait51", 1f);
    }
    /// <summary>
    /// Final leg of level 5's second move: z to 109.07 over 3 s, with wait2 after the same 3 s.
    /// From the hit that totals 1.5 + 3 + 1 + 3 = 8.5 s.
    /// </summary>
    public void wait51()
    {
        GameObject.Find("TimerBg").GetComponent<GamePlayScript>().tryerotae();
        iTween.MoveTo(GameObject.Find("Broker_Crane"), iTween.Hash("z", 109.07f, "easetype", iTween.EaseType.easeInOutQuad, "time", 3f, "islocal", true));
        Invoke("wait2", 3f);
    }
    /// <summary>
    /// Level 4 midpoint, 3 s after the first leg started in wait. Both counts stop, call tryeror1
    /// and snap Broker_Crane to local (577.8, 1.46, 575.2). They differ only in facing: -180 for
    /// the first count and -90 for the second. Any other count does nothing, and the chain ends
    /// here.
    /// </summary>
    public void wait3()
    {
        if (GameManager.Instance.a == 1)
        {
            GameObject.Find("TimerBg").GetComponent<GamePlayScript>().tryestop();
            GameObject.Find("TimerBg").GetComponent<GamePlayScript>().tryeror1();
            GameObject.Find("Broker_Crane").transform.localPosition = new Vector3(577.8f, 1.46f, 575.2f);
            GameObject.Find("Broker_Crane").transform.localRotation = Quaternion.Euler(0f, -180f, 0f);
            Invoke("wait31", 1f);
        }
        else if (GameManager.Instance.a == 2)
        {
            // Same stop and snap as the first count, but facing -90 so the next leg can run along
            // x.
            GameObject.Find("TimerBg").GetComponent<GamePlayScript>().tryestop();
            GameObject.Find("TimerBg").GetComponent<GamePlayScript>().tryeror1();
            GameObject.Find("Broker_Crane").transform.localPosition = new Vector3(577.8f, 1.46f, 575.2f);
            GameObject.Find("Broker_Crane").transform.localRotation = Quaternion.Euler(0f, -90f, 0f);
            Invoke("wait31", 1f);
        }
    }
    /// <summary>
    /// Second leg on level 4 after a 1 s pause. Count 1 tweens z to 587.77 over 3 s and finishes in
    /// wait2. Count 2 tweens x to 604.5 over 5 s and continues in wait32.
    /// </summary>
    public void wait31()
    {
        if (GameManager.Instance.a == 1)
        {
            GameObject.Find("TimerBg").GetComponent<GamePlayScript>().tryeror();
            GameObject.Find("TimerBg").GetComponent<GamePlayScript>().tryerotae();
            iTween.MoveTo(GameObject.Find("Broker_Crane"), iTween.Hash("z", 587.77f, "easetype", iTween.EaseType.easeInOutQuad, "time", 3f, "islocal", true));
            Invoke("wait2", 3f);
        }
        else if (GameManager.Instance.a == 2)
        {
            GameObject.Find("TimerBg").GetComponent<GamePlayScript>().tryeror();
            GameObject.Find("TimerBg").GetComponent<GamePlayScript>().tryerotae();
            iTween.MoveTo(GameObject.Find("Broker_Crane"), iTween.Hash("x", 604.5f, "easetype", iTween.EaseType.easeInOutQuad, "time", 5f, "islocal", true));
            Invoke("wait32", 5f);
        }
    }
    /// <summary>
    /// Third stage of level 4's second move. It stops, calls tryeror11, snaps Broker_Crane to local
    /// (603.66, 1.46, 575.08) facing -180, and sets controls[5]'s pose directly.
    /// </summary>
    public void wait32()
    {
        GameObject.Find("TimerBg").GetComponent<GamePlayScript>().tryestop();
        GameObject.Find("TimerBg").GetComponent<GamePlayScript>().tryeror11();
        GameObject.Find("Broker_Crane").transform.localPosition = new Vector3(603.66f, 1.46f, 575.08f);
        GameObject.Find("Broker_Crane").transform.localRotation = Quaternion.Euler(0f, -180f, 0f);
        controls[5].transform.localPosition = new Vector3(609.3f, 9.5f, 569.2f);
        controls[5].transform.localRotation = Quaternion.Euler(14.48f, -35.1f, 0f);
        // A 1 s pause before the last leg in wait33.
        Invoke("wait33", 1f);
    }
    /// <summary>
    /// Last leg of level 4's second move: z to 588.25 over 3 s, then wait2 hands control back.
    /// Traced from the hit: 1.5 s to wait, 3 to wait3, 1 to wait31, 5 to wait32, 1 to wait33 and 3
    /// more, so 14.5 s in all.
    /// </summary>
    public void wait33()
    {
        GameObject.Find("TimerBg").GetComponent<GamePlayScript>().tryeror12();
        GameObject.Find("TimerBg").GetComponent<GamePlayScript>().tryerotae();
        iTween.MoveTo(GameObject.Find("Broker_Crane"), iTween.Hash("z", 588.25f, "easetype", iTween.EaseType.easeInOutQuad, "time", 3f, "islocal", true));
        Invoke("wait2", 3f);
    }
    /// <summary>
    /// Runs 0.75 s after a counted hit and turns controls[2], which the hit paused, to local y 180
    /// over 1 s.
    /// </summary>
    public void wait1()
    {
        iTween.RotateTo(controls[2], iTween.Hash("y", 180f, "easetype", iTween.EaseType.easeInOutQuad, "time", 1f, "islocal", true));
    }
    /// <summary>
    /// Reached only as iTween's oncomplete callback when the LevelComplete or Win panel finishes
    /// sliding in. It pauses all game audio through AudioListener.pause, then asks TsAdsManager to
    /// show an ad.
    /// </summary>
    public void ad()
    {
        Debug.Log("ok");
        AudioListener.pause = true;
        TsAdsManager.ShowChartboost();
    }
    /// <summary>
    /// Unlocks the next level only when the level just played equals the highest unlocked level
    /// stored under Level. For example, with Level 3 and levelConditions 3, Level becomes 4, while
    /// replaying level 2 leaves it at 3. The chain stops at 8: a stored Level of 8 or more, or the
    /// 0 that GetInt returns for a missing key, matches no branch and changes nothing.
    /// </summary>
    public void NextLevel()
    {

        // Both keys are read from PlayerPrefs on every test, so the comparison always uses the
        // stored values rather than cached copies.
        if ((PlayerPrefs.GetInt("levelConditions") == PlayerPrefs.GetInt("Level")))
        {
            if (PlayerPrefs.GetInt("Level") == 1)
            {
                print("L1");
                PlayerPrefs.SetInt("Level", 2);
            }
            else if (PlayerPrefs.GetInt("Level") == 2)
            {
                print("L2");
                PlayerPrefs.SetInt("Level", 3);
            }
            else if (PlayerPrefs.GetInt("Level") == 3)
            {
                print("L3");
                PlayerPrefs.SetInt("Level", 4);
            }
            else if (PlayerPrefs.GetInt("Level") == 4)
            {
                print("L4");
                PlayerPrefs.SetInt("Level", 5);
            }
            else if (PlayerPrefs.GetInt("Level") == 5)
            {
                print("L5");
                PlayerPrefs.SetInt("Level", 6);
            }
            else if (PlayerPrefs.GetInt("Level") == 6)
            {
                print("L6");
                PlayerPrefs.SetInt("Level", 7);
            }
            else if (PlayerPrefs.GetInt("Level") == 7)
            {
                print("L7");
                PlayerPrefs.SetInt("Level", 8);
            }
        }
    }
}
