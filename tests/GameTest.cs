using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from cleared PlayerPrefs and GameSettings' defaults, on the example's scenes.
/// </summary>
public class GameTest
{
	static GameTest()
	{
		Scenes.Register();
	}

	public GameTest()
	{
		PlayerPrefs.DeleteAll();
		GameSettings.isEng = true;
		GameSettings.currLvl = 1;
		GameSettings.coins = 150;
		GameSettings.ads = true;
		GameSettings.date = string.Empty;
		GameSettings.start = true;
		GameSettings.lvlTexts = new Texture2D[4];
		_AdMob.showInterstitial = true;
		typeof(GamePlay).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		tk2dSystem.CurrentPlatform = "1x";
		Screen.width = 768;
		Screen.height = 1024;
	}

	protected static void Open(string scene)
	{
		Application.LoadLevel(scene);
		Player.Run(1.1f);
	}

	/// <summary>
	/// The menu, then Play, and two seconds for the game's buttons to register.
	/// </summary>
	protected static void Play()
	{
		Open("GameMenu");
		Tap("bPlay");
		Player.Run(2f);
	}

	protected static void Tap(string name)
	{
		Assert.True(Scenes.Tap(name), name);
	}

	protected static string Text(string name)
	{
		return GameObject.Find(name).GetComponentInChildren<tk2dTextMesh>().text;
	}

	protected static string Sprite(string name)
	{
		return GameObject.Find(name).GetComponent<tk2dSprite>().spriteName;
	}

	protected static Vector3 Position(string name)
	{
		return GameObject.Find(name).transform.localPosition;
	}

	protected static bool Shown(string name)
	{
		return GameObject.Find(name) != null;
	}

	protected static bool Locked(string name)
	{
		return !GameObject.Find(name).GetComponent<BoxCollider>().enabled;
	}

	/// <summary>
	/// The letters of the visible tiles, in tile order.
	/// </summary>
	protected static List<string> Tiles()
	{
		List<string> tiles = new List<string>();
		for(int i = 1; i <= 12; i++)
			if(Shown("ltr" + i))
				tiles.Add(Text("ltr" + i));
		return tiles;
	}

	/// <summary>
	/// Taps, for each letter, the first visible tile that holds it.
	/// </summary>
	protected static void Spell(string word)
	{
		foreach(char letter in word)
		{
			int i = 1;
			while(i <= 12 && (!Shown("ltr" + i) || Text("ltr" + i) != letter.ToString()))
				i++;
			Tap("ltr" + i);
		}
	}

	/// <summary>
	/// What the action writes on standard output and standard error.
	/// </summary>
	protected static string Output(Action action)
	{
		TextWriter console = Console.Out, errors = Console.Error;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		Console.SetError(output);
		try
		{
			action();
		}
		finally
		{
			Console.SetOut(console);
			Console.SetError(errors);
		}
		return output.ToString();
	}
}
