/*
 * The on* methods of the main menu switch the language, open the more-games window, restart
 * progress, change scene or open a store page. At start it shows whichever of the two language
 * objects matches GameSettings.isEng. After a one-second delay it registers its own collider with
 * ButtonManager, so the collider can be locked while a window is open. Changing the language or
 * starting over reloads the four images of the current level into GameSettings.lvlTexts.
 */
using UnityEngine;
using System.Collections;
using System.IO;

public class GMBtns : MonoBehaviour 
{
	public GameObject isEng, isRus;
	public Object mgPrefab;
	public Transform parent;
	
	void Start () 
	{
		if (GameSettings.isEng)
		{
			if ((isEng != null) && (isRus != null))
			{
				isRus.SetActive(false);
				isEng.SetActive(true);
			}
		}
		else
		{
			if ((isEng != null) && (isRus != null))
			{
				isEng.SetActive(false);
				isRus.SetActive(true);
			}
		}
		StartCoroutine("AddBox");
	}
	
	void Update () 
	{
	}
	
	void onBack()
	{
		ButtonManager.UnlockButtons();
		WindowManager.HideWindow();		
	}

	void onEng()
	{
		// ChangeLang flips isEng and reads currLvl from the new language's key. SetEng then sets
		// isEng to true again, swaps dictionary and answers, and redraws the menu.
		GameSettings.ChangeLang();
		Translator.SetEng();
		
		StartCoroutine("LoadTexts");
	}

	void onMG()
	{
		ButtonManager.LockButtons();
		WindowManager.ShowWindow(mgPrefab,parent);
	}

	void onPlay()
	{		
		ButtonManager.Clean();
		Debug.Log("here");
		Application.LoadLevel("Game");
	}

	void onRus()
	{
		GameSettings.ChangeLang();
		Translator.SetRus();
		
		StartCoroutine("LoadTexts");
	}

	void onStartOver()
	{
		// Only the level of the current language is reset, because SaveSettings writes currLvl
		// under that language's key.
		GameSettings.currLvl = 1;
		
		GameSettings.SaveSettings();
		Translator.UpdateMM();
		
		StartCoroutine("LoadTexts");
	}

	void onOtherGames()
	{
		Application.LoadLevel("Other_Games");
	}

	void onOtherV1()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.ixdeNia.GuessTheWord");
	}

	void onOtherV2()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.ixdeNia.GuessTheWord2");
	}

	void onOtherV3()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.ixdeNia.GuessTheWord3");
	}

	void onOtherBack()
	{
		Application.LoadLevel(1);
	}

	IEnumerator AddBox()
	{
		yield return new WaitForSeconds(1f);
		
		ButtonManager.AddBox(GetComponent<BoxCollider>());
	}

	IEnumerator LoadTexts()
	{
		// Loads images 1.jpg to 4.jpg from the level's folder under the streaming assets path; for
		// example, level 3 gives Lvlz/lvl3/1.jpg. Each load is awaited before its texture is
		// stored and the loader disposed.
		for(int i = 0; i < 4; i++)
		{
			string path = Path.Combine(Application.streamingAssetsPath,"Lvlz/lvl" + GameSettings.currLvl.ToString() + "/" + (i + 1) + ".jpg");
			WWW wLoader  = new WWW(path);
			yield return wLoader;
	
			GameSettings.lvlTexts[i] = wLoader.texture;
			wLoader.Dispose();
		}

	}

}
