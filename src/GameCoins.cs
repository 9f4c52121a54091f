using UnityEngine;

public class GameCoins : MonoBehaviour 
{
	tk2dTextMesh tm;
	
	// Use this for initialization
	void Start () 
	{
		tm = GetComponent<tk2dTextMesh>();
	}
	
	// Update is called once per frame
	void FixedUpdate () 
	{
		// Refreshed every physics step so coin changes made elsewhere show without a callback.
		tm.text = GameSettings.coins.ToString();
	}
}
