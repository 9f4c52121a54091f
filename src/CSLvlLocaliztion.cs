using UnityEngine;

public class CSLvlLocaliztion : MonoBehaviour 
{
    public tk2dTextMesh tm;
    public tk2dTextMesh skiptm;
    public tk2dTextMesh costtm;

	// Use this for initialization
	void Start () 
    {
        tm.text = Translator.dictionary[Translator.cslvl];
        // Reuses c600, the price of the 600-coin pack.
        costtm.text = Translator.dictionary[Translator.c600];
        skiptm.text = Translator.dictionary[Translator.csBtn];
	}
	
	// Update is called once per frame
	void Update () 
    {
	    
	}
}
