/*
 * The in-game buttons go back to the menu, clear all placed letters, open the hints window under
 * gWinds, and reshuffle the free tiles, each by delegating to GamePlay.Instance. After 1.5 seconds
 * its collider joins GamePlay's box list, so LockButtons can disable it while a window is shown.
 */
using UnityEngine;
using System.Collections;

public class GameBtns : MonoBehaviour 
{
	GameObject gameWindows;
	
	public Object hsPrefab;
	GameObject hs;
	
	// Use this for initialization
	void Start () 
	{
		gameWindows = GameObject.Find("gWinds");
		StartCoroutine("AddBox");
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}

	void onBack()
	{		
		SoundManager.instance.Play();
		GamePlay.Instance.ToMainMenu();
	}

	void onDeleteLetters()
	{
		SoundManager.instance.Play();
		
		// Clears from the last slot down; DeleteLetter leaves slots revealed by ShowLetter
		// untouched.
		for(int i = GamePlay.Instance.answer.Length - 1; i >=0 ; i--)
		{
			GamePlay.Instance.DeleteLetter(i);	
		}
	}
	
	void onShowHints()
	{
		SoundManager.instance.Play();
		GamePlay.Instance.LockButtons();
		WindowManager.ShowWindow(hsPrefab,gameWindows.transform);
	}
	
	void onShuffle()
	{
		GamePlay.Instance.Shuffle();
	}

	IEnumerator AddBox()
	{
		yield return new WaitForSeconds(1.5f);
		GamePlay.Instance.AddBox(GetComponent<BoxCollider>());
	}
}
