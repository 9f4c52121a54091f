using UnityEngine;

public class TextColor : MonoBehaviour {
	// Use this for initialization
	void Start () {
		tk2dTextMesh tm = GetComponent<tk2dTextMesh>();
		// Sets a fixed text tint at 95% opacity.
		tm.color = new Color (0.192f, 0.3f, 0.4754f, 0.95f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
