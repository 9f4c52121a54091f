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

        // Sprite names are translated entry 21, plus " 1" for the second label.
        fsLbl.SetSprite(scd, Translator.dictionary[21]);
        fsLbl2.SetSprite(scd, Translator.dictionary[21] + " 1");
        mgBtn.text = Translator.dictionary[4];
	}
	
	void Update () {
	}
}
