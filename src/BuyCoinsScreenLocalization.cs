/*
 * Fills the buy-coins screen with translated text. The labels are sprites from the "gwSC"
 * collection, picked by translated name.
 */
using UnityEngine;

public class BuyCoinsScreenLocalization : MonoBehaviour
{
    private tk2dSpriteCollectionData scd;

    public tk2dSprite lbl;
    public tk2dSprite lbl2;

    public tk2dTextMesh bbc600;
    public tk2dTextMesh bbc1300;
    public tk2dTextMesh bbc3500;
    public tk2dTextMesh bbc8000;
    public tk2dTextMesh bbc20000;

    public tk2dTextMesh bbc600c;
    public tk2dTextMesh bbc1300c;
    public tk2dTextMesh bbc3500c;
    public tk2dTextMesh bbc8000c;
    public tk2dTextMesh bbc20000c;

    void Start()
    {
        // The collection must be loaded before any SetSprite call below.
        scd = tk2dSystem.LoadResourceByName<tk2dSpriteCollectionData>("gwSC");

        lbl.SetSprite(scd, Translator.dictionary[Translator.bcsLbl]);
        // Build is called after SetSprite to apply the new sprite.
        lbl.Build();

        // The second label uses the same translated name with " 1" appended, so the collection
        // needs both sprites.
        lbl2.SetSprite(scd, Translator.dictionary[Translator.bcsLbl] + " 1");
        lbl2.Build();

        // Amounts are fixed in code. Only the unit word, bcsCoins, is translated.
        bbc600.text = "600 " + Translator.dictionary[Translator.bcsCoins];
        bbc1300.text = "1300 " + Translator.dictionary[Translator.bcsCoins];
        bbc3500.text = "3500 " + Translator.dictionary[Translator.bcsCoins];
        bbc8000.text = "8000 " + Translator.dictionary[Translator.bcsCoins];
        bbc20000.text = "20000 " + Translator.dictionary[Translator.bcsCoins];

        // The prices c600 to c20000 follow the same pack order as the amounts above.
        bbc600c.text = Translator.dictionary[Translator.c600];
        bbc1300c.text = Translator.dictionary[Translator.c1300];
        bbc3500c.text = Translator.dictionary[Translator.c3500];
        bbc8000c.text = Translator.dictionary[Translator.c8000];
        bbc20000c.text = Translator.dictionary[Translator.c20000];
    }

    void Update()
    {
    }
}
