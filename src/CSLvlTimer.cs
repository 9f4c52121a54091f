/*
 * Shows a countdown on this object's text mesh and lowers GamePlay's shared skipTimer by one every
 * 60 seconds until it reaches zero.
 */
using UnityEngine;
using System.Collections;

public class CSLvlTimer : MonoBehaviour 
{
    private tk2dTextMesh tm;
	
	void Start () 
    {
        tm = GetComponent<tk2dTextMesh>();
        StartCoroutine("StartTimer");
    }
	
	void Update () {	
	}

    private IEnumerator StartTimer()
    {
        // The text is set before each decrement, so it shows the value held at the start of each
        // minute.
        while(GamePlay.Instance.skipTimer != 0)
        {
            tm.text = ConvertTime();
            GamePlay.Instance.skipTimer--;

            yield return new WaitForSeconds(60f);
        }
    }

    private string ConvertTime()
    {
        string res = string.Empty;

        // skipTimer drops once per minute, so it counts minutes; 125 is shown as "02:05", meaning
        // hours and minutes.
        int tmp = GamePlay.Instance.skipTimer;

        if(tmp / 60 < 10)
        res = "0" + tmp / 60 + ":";
        else
        res = tmp / 60 + ":";

        if(tmp % 60 < 10)
        res += "0" + tmp % 60;
        else
        res += tmp % 60;

        return res;
    }
}
