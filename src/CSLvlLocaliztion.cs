using UnityEngine;

public class CSLvlLocaliztion : MonoBehaviour 
{
    public tk2dTextMesh tm;
    public tk2dTextMesh skiptm;
    public tk2dTextMesh costtm;

	// Use this for initialization
	void Start () 
    {
        tm.text = Translator.dictionary[26];
        // Reuses entry 14, the same text as the 600-coin pack.
        costtm.text = Translator.dictionary[14];
        skiptm.text = Translator.dictionary[27];
	}
	
	// Update is called once per frame
	void Update () 
    {
	    
	}
}
