using System;
using System.Globalization;
using System.IO;
using UnityEngine;

/// <summary>
/// The host's part, which Unity plays on a device: loads the scenes, reads "tap NAME" and
/// "wait SECONDS" from standard input, one a line, and prints the screen after each.
/// </summary>
public static class Program
{
	public static void Main(string[] args)
	{
		if(args.Length > 0)
		{
			string[] size = args[0].Split('x');
			Screen.width = int.Parse(size[0]);
			Screen.height = int.Parse(size[1]);
		}
		Scenes.Register();
		Application.LoadLevel(0);
		Player.Run(0.02f);
		PrintScreen();

		string line;
		while((line = Console.ReadLine()) != null)
		{
			string[] command = line.Trim().Split(' ', 2);
			if(command.Length < 2)
				continue;
			if(command[0] == "tap")
				Scenes.Tap(command[1]);
			else if(command[0] == "wait")
				Player.Run(float.Parse(command[1], CultureInfo.InvariantCulture));
			PrintScreen();
		}
	}

	/// <summary>
	/// The loaded scene, then each active object that shows something or can be tapped, indented
	/// by depth.
	/// </summary>
	static void PrintScreen()
	{
		Console.WriteLine("== " + Application.loadedLevelName);
		foreach(GameObject go in Player.roots.ToArray())
			Print(go.transform, 0);
	}

	static void Print(Transform t, int depth)
	{
		if(!t.gameObject.activeSelf)
			return;
		tk2dTextMesh text = t.GetComponent<tk2dTextMesh>();
		tk2dSprite sprite = t.GetComponent<tk2dSprite>();
		tk2dSpriteFromTexture picture = t.GetComponent<tk2dSpriteFromTexture>();
		string shows = string.Empty;
		if(text != null)
			shows = " \"" + text.text.Replace("\n", " ") + "\"";
		else if(sprite != null)
			shows = " sprite " + sprite.spriteName;
		else if(picture != null)
			shows = " picture " + (picture.texture == null ? "none" : Path.GetRelativePath(Application.streamingAssetsPath, picture.texture.name));
		if(t.GetComponent<tk2dButton>() != null)
			shows += " [tap]";
		if(shows != string.Empty)
			Console.WriteLine(new string(' ', 2 * depth) + t.name + " (" + t.localPosition.x.ToString(CultureInfo.InvariantCulture) + ", " + t.localPosition.y.ToString(CultureInfo.InvariantCulture) + ")" + shows);
		foreach(Transform child in t)
			Print(child, depth + 1);
	}
}
