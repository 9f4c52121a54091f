using UnityEngine;

/// <summary>
/// Fills the hints window with localized texts; dictionary entry 6 names a sprite, and the same
/// name plus " 1" names a second sprite.
/// </summary>
public class HintsScreenLocalization : MonoBehaviour {
	private tk2dSpriteCollectionData scd;

	public tk2dSprite lbl;
	public tk2dSprite lbl2;
	public tk2dTextMesh bSLtr;
	public tk2dTextMesh bDL;
	public tk2dTextMesh bSLvl;
	public tk2dTextMesh bFC;
	public tk2dTextMesh bBC;
	// Use this for initialization
	void Start () {
		scd = tk2dSystem.LoadResourceByName<tk2dSpriteCollectionData>("gwSC");
		lbl.SetSprite(scd, Translator.dictionary[6]);
		lbl.Build();
		lbl2.SetSprite(scd, Translator.dictionary[6] + " 1");
		lbl2.Build();
		bSLtr.text = Translator.dictionary[7];
		bDL.text = Translator.dictionary[8];
		bSLvl.text = Translator.dictionary[9];
		bFC.text = Translator.dictionary[10];
		bBC.text = Translator.dictionary[11];
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
