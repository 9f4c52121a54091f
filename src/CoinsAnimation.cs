/*
 * Animates a coin reward: first moves the parent up and to the right, then fades three named coin
 * elements, then grants 10 coins and moves to the next level.
 */
using UnityEngine;

public class CoinsAnimation : MonoBehaviour 
{
    /// <summary>
    /// tmp is the progress of the move and alpha the fade level; both are read each frame while the
    /// Animation plays.
    /// </summary>
    public float tmp, alpha;

    private Transform coinsTrans;
    private Vector3 startPos;
    private Vector3 currPos;
    private Vector3 finishPos;

    private float yOffset = 460f;
    private float xOffset = 230f;

    private tk2dSprite sprt1, sprt2;
    private tk2dTextMesh tm;

    private Color color;
    private bool moving = true;

	// Use this for initialization
	void Start () 
    {
        // The parent is moved, not this object.
        coinsTrans = transform.parent;
        startPos = finishPos = coinsTrans.localPosition;

        finishPos.x += xOffset;
        finishPos.y += yOffset;

        sprt1 = GameObject.Find("wsCoins").GetComponent<tk2dSprite>();
        sprt2 = GameObject.Find("wsCoins2").GetComponent<tk2dSprite>();
        tm = GameObject.Find("wsCoinstm").GetComponent<tk2dTextMesh>();
	}
	
	// Update is called once per frame
	void Update () 
    {
        if(GetComponent<Animation>().isPlaying)
        {
            if(moving) 
            {
                currPos = startPos;
                // At tmp 0.5 the parent is 115 right and 230 up from its start.
                currPos.x += xOffset * tmp;
                currPos.y += yOffset * tmp;
                coinsTrans.localPosition = currPos;
            }
            else
            {
                color.r = sprt1.color.r;
                color.g = sprt1.color.g;
                color.b = sprt1.color.b;
                // a is set only here, so the same alpha carries over to sprt2 and tm while each
                // keeps its own red, green and blue.
                color.a = alpha;
                sprt1.color = color;

                color.r = sprt2.color.r;
                color.g = sprt2.color.g;
                color.b = sprt2.color.b;
                sprt2.color = color;

                color.r = tm.color.r;
                color.g = tm.color.g;
                color.b = tm.color.b;
                tm.color = color;
            }
        }
	}

    /// <summary>
    /// Snaps to the end of the move and switches Update from moving to fading.
    /// </summary>
    private void StartTransparent()
    {
        coinsTrans.localPosition = finishPos;
        moving = false;
    }

    private void FinishAll()
    {
        GetComponent<Animation>().Stop();

        // The reward is added before GamePlay moves on to the next level.
        GameSettings.coins += 10;

        GamePlay.Instance.NexLvl();
    }
}
