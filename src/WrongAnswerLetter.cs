/*
 * Fades sprt from opaque to transparent over one second, then hides its object.
 */
using UnityEngine;

public class WrongAnswerLetter : MonoBehaviour {
	private Color color = new Color ();
	public float alpha;
   	public tk2dSprite sprt;
	private float startTime;
	private bool start = true;
	// Use this for initialization
	void Start () {
		startTime = Time.time;
		Debug.Log ("start");
	}
	
	
	// Update is called once per frame
	void Update () {
		if (start) {
			// The timer restarts on the first Update after each Finish, so a reactivated letter
			// fades again from full opacity.
			startTime = Time.time;
			start = false;
		}
		if(Time.time - startTime <= 1f){
			// At 0.25 s in, alpha is 0.75; the sprite's RGB is kept.
			alpha = 1f - (Time.time - startTime);
			color.r = sprt.color.r;
			color.g = sprt.color.g;
			color.b = sprt.color.b;
			color.a = alpha;
			sprt.color = color;
		}else{
			Finish();
		}
	}
	
	void onEnable() {
		Debug.Log ("onE");
	}

	void onDisable() {
		Debug.Log ("onD");
	}

	public void Finish() {
		start = true;
		sprt.gameObject.SetActive(false);
	}
}
