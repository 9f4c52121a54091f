using UnityEngine;

/// <summary>
/// Fills the hints window with localized texts; the hsLbl entry names a sprite, and the same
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
		lbl.SetSprite(scd, Translator.dictionary[Translator.hsLbl]);
		lbl.Build();
		lbl2.SetSprite(scd, Translator.dictionary[Translator.hsLbl] + " 1");
		lbl2.Build();
		bSLtr.text = Translator.dictionary[Translator.hsBtnSLtr];
		bDL.text = Translator.dictionary[Translator.hsBtnDL];
		bSLvl.text = Translator.dictionary[Translator.hsBtnSLvl];
		bFC.text = Translator.dictionary[Translator.hsBtnFC];
		bBC.text = Translator.dictionary[Translator.hsBtnBC];
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
