/*
 * Builds the row of answer letter slots for the current level and then sets up the win screen.
 * Start runs CreateLetters first, then hands GamePlay the regular win screen, or the final screen
 * on the last level. CreateLetters spawns one slot per answer character, centers the row, places
 * the delete button after it and keeps each slot's AnswerLetter. SetWrongAnswerSprites later marks
 * every slot through that stored array.
 */
using UnityEngine;

public class AnswerGenerator : MonoBehaviour 
{
    private const string lName = "ansLtr";
    private Transform agTransform;
    private Vector3 agPos;

    private GameObject l;
    public Object ltr;
    public Object ws;
    public Object fs;
    public GameObject btnDel;

    private int agMultX = -30;
    private int lMultX = 60;
    private int length;

    private AnswerLetter[] anLetS;

    private Vector3 ltrPos = Vector3.zero;
    void Start () 
    {
        agTransform = transform;
        agPos = agTransform.localPosition;
        CreateLetters();

       // currLvl equal to lvls means the last level, so fs is used instead of ws.
       if(GameSettings.currLvl != GameSettings.lvls)
       {
            GamePlay.Instance.SetupWS(ws);
       }
       else
       {
            GamePlay.Instance.SetupWS(fs);
       }
    }
	
	void Update () {
	}

    private void CreateLetters()
    {
        // currLvl counts from 1, so level 1 reads answers[0].
        length = Translator.answers[GameSettings.currLvl - 1].Length;

        anLetS = new AnswerLetter[length];
        // Shifts the parent left by half the row's width so the row is centered. With 5 letters, x
        // becomes -120 and the slots sit at local 0 to 240, so 0 to 240 after the shift becomes
        // -120 to 120.
        agPos.x = agMultX * (length - 1);

        agTransform.localPosition = agPos;

        for(int i = 0; i < length; i++)
        {
            l = Instantiate(ltr) as GameObject;
            l.transform.parent = agTransform;
            ltrPos.x = lMultX * i;
            l.transform.localPosition = ltrPos;

            l.name = lName + (i + 1); 
            // GamePlay's ansLtrs must have room for at least length entries.
            GamePlay.Instance.ansLtrs[i] = l.GetComponentInChildren<tk2dTextMesh>();

            l.GetComponent<AnswerLetter>().Init(i);
            anLetS[i] = l.GetComponent<AnswerLetter>();
        }

        // The delete button takes the next slot after the last letter; with 5 letters it sits at
        // local 300.
        ltrPos.x = lMultX * length;

        btnDel.transform.localPosition = ltrPos;
    }

    public void SetWrongAnswerSprites()
    {
        for(int i = 0; i < length; i++)
        {
            anLetS[i].Wrong();
        }
    }

    public void SetDefaultSprites()
    {
        for(int i = 0; i < length; i++)
        {
        }
    }
}
