/*
 * Scrolls the main texture sideways at speed cycles per second and starts two particle effects
 * drawn on top. It changes the shared material, so every renderer using that material scrolls too,
 * and OnDisable puts back the offset saved in Start.
 */
using UnityEngine;

public class bgScrollling : MonoBehaviour {

	public float speed;
	private Vector2 savedOffset;


	// Use this for initialization
	void Start () 
	{

		savedOffset = GetComponent<Renderer>().sharedMaterial.GetTextureOffset ("_MainTex");
		GameObject.Find ("collision").GetComponent<ParticleSystem> ().GetComponent<Renderer> ().sortingOrder = 50;
		GameObject.Find ("collision").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("partical1").GetComponent<ParticleSystem> ().GetComponent<Renderer> ().sortingOrder = 50;
		GameObject.Find ("partical1").GetComponent<ParticleSystem> ().Play ();
	}

	void Update () 
	{
		// Repeat wraps the value into the range 0 to 1; for example, speed 0.25 at 6s gives 0.5.
		float x = Mathf.Repeat (Time.time * speed, 1);
		Debug.Log ("X1 :" + x);
		Vector2 offset = new Vector2 (x, 0);
		GetComponent<Renderer>().sharedMaterial.SetTextureOffset("_MainTex", offset);
	}

	void OnDisable(){
		GetComponent<Renderer> ().sharedMaterial.SetTextureOffset ("_MainTex", savedOffset);
	}

}
