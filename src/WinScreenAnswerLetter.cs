/*
 * Lives on an animation child and raises its parent letter by up to offset while the clip plays.
 * FinishUp holds the letter raised, and FinishDown drops it back and stops the clip.
 */
using UnityEngine;

public class WinScreenAnswerLetter : MonoBehaviour {
	public float tmp;
	public float offset = 25f;
	private Transform ansTrans;
	private Vector3 startPos;
	private Vector3 currPos; 
	private Vector3 finishPos; 
	
	// Use this for initialization
	void Start () {
		ansTrans = transform.parent;
		// Read in Start, so the parent must already be placed before this child is created.
		startPos = ansTrans.localPosition;
		finishPos = startPos;
		finishPos.y += offset;
	}

	// Update is called once per frame
	void Update () {
		if(GetComponent<Animation> ().isPlaying) {
			currPos = startPos;
			// With offset 25 and tmp 0.6 the letter is 15 units up.
			currPos.y += offset * tmp;
			ansTrans.localPosition = currPos;
		}
	}

	public void FinishUp () {
		ansTrans.localPosition = finishPos ;
	}

	public void FinishDown () {
		ansTrans.localPosition = startPos;
		GetComponent<Animation>().Stop ();
	}
}
