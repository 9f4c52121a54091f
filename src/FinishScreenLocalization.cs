/*
 * Fills the final screen with translated text from the "gwSC" sprite collection.
 */
using UnityEngine;

public class FinishScreenLocalization : MonoBehaviour 
{
    public tk2dSprite fsLbl;
    public tk2dSprite fsLbl2;
    public tk2dTextMesh mgBtn;

    private tk2dSpriteCollectionData scd;

	void Start () 
    {
        scd = tk2dSystem.LoadResourceByName<tk2dSpriteCollectionData>("gwSC");

        // Sprite names are the translated fsLbl, plus " 1" for the second label.
        fsLbl.SetSprite(scd, Translator.dictionary[Translator.fsLbl]);
        fsLbl2.SetSprite(scd, Translator.dictionary[Translator.fsLbl] + " 1");
        // The main-menu button gets its translated caption.
        mgBtn.text = Translator.dictionary[Translator.btnMG];
	}
	
	void Update () {
	}
}
