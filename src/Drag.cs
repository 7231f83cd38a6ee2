/*
 * Lets the player drag an object sideways with the mouse and snaps it back to its local origin on
 * release. Each phase (down, move, up) raises an optional event so other scripts can react.
 * Positions are converted through Camera.main, and an object named CraneButton is also held within
 * -0.2 to 0.2 in local x.
 */
using UnityEngine;
using System;

[RequireComponent (typeof (BoxCollider))]
public class Drag : MonoBehaviour {

	public Camera myCamera;
	Vector3 screenPoint;
	Vector3 offset;
	Vector2 xPos = new Vector2(-0.2f,0.2f);

	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;	

	void OnMouseDown()
	{
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint (new Vector3(Input.mousePosition.x, Input.mousePosition.y, Input.mousePosition.z));
		if (ActionDownEvent != null) 
			ActionDownEvent ();
	}



	void OnMouseDrag()
	{
		Vector3 curScreenPoint = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, Input.mousePosition.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint);

        // The world x from the pointer is written straight into local x, while y and z stay where
        // they are.
        gameObject.transform.localPosition = new Vector3(curPosition.x, gameObject.transform.localPosition.y, gameObject.transform.localPosition.z);
        if (this.transform.name == "CraneButton")
        {
            gameObject.transform.localPosition = new Vector2(Mathf.Clamp(gameObject.transform.localPosition.x, xPos.x, xPos.y), gameObject.transform.localPosition.y);
        }
		if (ActionMoveEvent != null)
			ActionMoveEvent ();
	}

    void OnMouseUp()
    {
        Cursor.visible = true;
		gameObject.transform.localPosition = new Vector2 (0f, 0f);
		if (ActionUpEvent != null)
			ActionUpEvent ();
    }


}
