using UnityEngine;

public class PicBtn : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Replays the attached animation.
	/// </summary>
	void Back () {
		GetComponent<Animation>().Play();
	}

}
