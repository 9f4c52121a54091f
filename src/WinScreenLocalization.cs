using UnityEngine;

/// <summary>
/// The wsLbl entry names the label sprite; the same name plus " 1" is the second label.
/// </summary>
public class WinScreenLocalization : MonoBehaviour {
	private tk2dSpriteCollectionData scd;

	public tk2dSprite wsLbl;
	public tk2dSprite wsLbl2;
	public tk2dTextMesh wsbtn;
	// Use this for initialization
	void Start () {
		scd = tk2dSystem.LoadResourceByName<tk2dSpriteCollectionData>("gwSC");
		wsLbl.SetSprite(scd, Translator.dictionary[Translator.wsLbl]);
		wsLbl.Build();
		wsLbl2.SetSprite(scd, Translator.dictionary[Translator.wsLbl] + " 1");
		wsLbl2.Build();
		wsbtn.text = Translator.dictionary[Translator.wsNL];
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
