using UnityEngine;

public class GMTextTransparency : MonoBehaviour 
{
	
	// Use this for initialization
	void Awake () 
	{
		tk2dTextMesh tm = GetComponent<tk2dTextMesh>();
		// Keeps the mesh's RGB and only sets alpha to 0.76.
		tm.color = new Color(tm.color.r,tm.color.g,tm.color.b,0.76f);
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
