/*
 * One answer slot: it knows its position in the answer, asks GamePlay to delete that letter when
 * pressed, shows a marker sprite when the answer is wrong, and registers its collider 1.5 seconds
 * after Start.
 */
using UnityEngine;
using System.Collections;

public class AnswerLetter : MonoBehaviour 
{
    public int index;
    public GameObject sprt;

	// Use this for initialization
	void Start () 
    {
        StartCoroutine("AddBox");
    }
	
	void Update () 
    {
	
	}

    /// <summary>
    /// The index is the slot's position in the row, set by AnswerGenerator.
    /// </summary>
    public void Init(int index)
    {
        this.index = index;
    }

    private void onPress()
    {
        GamePlay.Instance.DeleteLetter(index);
    }

    public void Wrong()
    {
        sprt.SetActive(true);
    }

    public void SetColor(float alpha)
    {
    }

    private IEnumerator AddBox()
    {
        yield return new WaitForSeconds(1.5f);
        GamePlay.Instance.AddBox(GetComponent<BoxCollider>());
    }
}
