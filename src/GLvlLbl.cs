using UnityEngine;

/// <summary>
/// Shows the level number read once in Awake, so it does not follow later changes to currLvl.
/// </summary>
public class GLvlLbl : MonoBehaviour 
{
	

	// Use this for initialization
	void Awake () 
	{
		tk2dTextMesh tm = GetComponent<tk2dTextMesh>();
		tm.text = Translator.dictionary[Translator.mmLvl] + " " + GameSettings.currLvl.ToString();
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
