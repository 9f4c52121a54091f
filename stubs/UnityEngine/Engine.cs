// Stand-in for the Unity engine's services: application and scene loading, screen, simulated time,
// logs, random numbers, resources, files read as WWW, PlayerPrefs and the value types.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Application
	{
		public static string dataPath { get { return AppContext.BaseDirectory; } }

		public static string streamingAssetsPath { get { return Path.Combine(dataPath, "StreamingAssets"); } }

		public static string loadedLevelName { get; internal set; }

		/// <summary>
		/// Stand-in for the device's browser.
		/// </summary>
		public static void OpenURL(string url)
		{
			Console.WriteLine("open URL: " + url);
		}

		public static void LoadLevel(string name)
		{
			Player.next = Player.scenes.FindIndex(s => s.Key == name);
		}

		public static void LoadLevel(int index)
		{
			Player.next = index;
		}
	}

	public static class Screen
	{
		public static int width = 768;
		public static int height = 1024;
	}

	public static class Time
	{
		public static float time { get; internal set; }
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.Error.WriteLine(message);
		}
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		/// <summary>
		/// max is excluded; min when max is not above it.
		/// </summary>
		public static int Range(int min, int max)
		{
			return max <= min ? min : random.Next(min, max);
		}
	}

	public static class Resources
	{
		/// <summary>
		/// The text of the file Resources/path.* in the program's folder.
		/// </summary>
		public static Object Load(string path)
		{
			string dir = Path.Combine(Application.dataPath, "Resources");
			string[] files = Directory.Exists(dir) ? Directory.GetFiles(dir, path + ".*") : new string[0];
			return files.Length == 0 ? null : new TextAsset { name = path, text = File.ReadAllText(files[0]) };
		}
	}

	/// <summary>
	/// Reads the file at once; the texture is null when there is no such file. Dispose has nothing
	/// to release here.
	/// </summary>
	public class WWW : IDisposable
	{
		public Texture2D texture;

		public WWW(string url)
		{
			if(File.Exists(url))
				texture = new Texture2D { name = url };
		}

		public void Dispose()
		{
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	/// <summary>
	/// Kept in PlayerPrefs.txt in the current folder: read on first use, written by Save.
	/// </summary>
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, object> prefs;

		static Dictionary<string, object> Prefs()
		{
			if(prefs == null)
			{
				prefs = new Dictionary<string, object>();
				if(File.Exists(file))
				{
					foreach(string line in File.ReadAllLines(file))
					{
						string[] p = line.Split('\t');
						prefs[p[0]] = p[1] == "int" ? int.Parse(p[2]) : p[2];
					}
				}
			}
			return prefs;
		}

		public static void SetInt(string key, int value)
		{
			Prefs()[key] = value;
		}

		public static int GetInt(string key)
		{
			object v;
			return Prefs().TryGetValue(key, out v) && v is int ? (int)v : 0;
		}

		public static void SetString(string key, string value)
		{
			Prefs()[key] = value;
		}

		public static string GetString(string key)
		{
			object v;
			return Prefs().TryGetValue(key, out v) && v is string ? (string)v : string.Empty;
		}

		public static bool HasKey(string key)
		{
			return Prefs().ContainsKey(key);
		}

		public static void DeleteAll()
		{
			Prefs().Clear();
		}

		public static void Save()
		{
			List<string> lines = new List<string>();
			foreach(KeyValuePair<string, object> p in Prefs())
				lines.Add(p.Key + "\t" + (p.Value is int ? "int" : "string") + "\t" + p.Value);
			File.WriteAllLines(file, lines);
		}
	}

	/// <summary>
	/// No pixels: its name is the file it was loaded from.
	/// </summary>
	public class Texture2D : Object
	{
	}

	public class TextAsset : Object
	{
		public string text;
	}

	public class AudioClip : Object
	{
	}

	/// <summary>
	/// Stand-in for the speaker: each sound is a line on standard error.
	/// </summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;

		public void PlayOneShot(AudioClip clip)
		{
			Console.Error.WriteLine("sound: " + clip.name);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3(0f, 0f, 0f); } }

		public static Vector3 one { get { return new Vector3(1f, 1f, 1f); } }
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}
}
