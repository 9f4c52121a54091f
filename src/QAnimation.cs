/*
 * Spins the object once around its local y axis every 30 s. StartRotate waits and plays the clip,
 * Update turns the object by 360 * tmp from the saved rotation, and Finish resets it and waits
 * again.
 */
using UnityEngine;
using System.Collections;

public class QAnimation : MonoBehaviour {
	public float tmp;
	private Transform qTrans;
	private Vector3 startRot;  
	private Vector3 currRot;  
	private float offset = 360f;
	// Use this for initialization
	void Start () {
		qTrans = transform;
		startRot = qTrans.localEulerAngles;
		StartCoroutine("StartRotate");
	}
	
	// Update is called once per frame
	void Update () {
		if(GetComponent<Animation> ().isPlaying) {
			currRot = startRot;
			// tmp 0.25 gives a quarter turn, 90 degrees.
			currRot.y += offset * tmp;
			qTrans.localEulerAngles = currRot;
		}
	}
	
	void Finish() {
		GetComponent<Animation>().Stop();
		qTrans.localEulerAngles = startRot;
		StartCoroutine("StartRotate");
	}
	
	IEnumerator StartRotate(){
		yield return new WaitForSeconds(30f);
		GetComponent<Animation>().Play();
	}
}
