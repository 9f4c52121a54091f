// Stand-in for the Unity player loop, for the host alone: the scenes in build order, scene loading,
// and frames of 0.02 simulated seconds that call the scripts' message methods, resume coroutines,
// play animations and destroy what was destroyed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Player
	{
		internal class Routine
		{
			internal MonoBehaviour owner;
			internal IEnumerator e;
			internal float until;
			internal int frame;
		}

		public static List<GameObject> roots = new List<GameObject>();

		internal static List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		internal static int next = -1;
		internal static List<Routine> routines = new List<Routine>();
		internal static List<KeyValuePair<GameObject, float>> doomed = new List<KeyValuePair<GameObject, float>>();
		static int frame;

		/// <summary>
		/// The order of the calls is the build index, as in Unity's build settings.
		/// </summary>
		public static void AddScene(string name, Action build)
		{
			scenes.Add(new KeyValuePair<string, Action>(name, build));
		}

		public static void Run(float seconds)
		{
			for(int i = Math.Max(1, (int)Math.Round(seconds / 0.02f)); i > 0; i--)
				Frame();
		}

		static void Frame()
		{
			if(next >= 0)
				LoadScene();
			frame++;
			Time.time = frame * 0.02f;

			Each(b => { if(!b.started) { b.started = true; Call(b, "Start"); } });
			Each(b => { if(b.started) { Call(b, "FixedUpdate"); Call(b, "Update"); } });

			foreach(Routine r in routines.ToArray())
				if(routines.Contains(r) && frame > r.frame && Time.time >= r.until - 0.001f)
					Step(r);

			Each(b => { if(b is Animation) ((Animation)b).Step(0.02f); });

			foreach(KeyValuePair<GameObject, float> d in doomed.ToArray())
			{
				if(d.Value <= Time.time + 0.001f)
				{
					doomed.Remove(d);
					Kill(d.Key);
				}
			}
		}

		/// <summary>
		/// Every object not kept by DontDestroyOnLoad leaves, the scene's builder makes the new
		/// objects, then their Awake runs.
		/// </summary>
		static void LoadScene()
		{
			foreach(GameObject go in roots.ToArray())
				if(!go.kept)
					Kill(go);
			Application.loadedLevelName = scenes[next].Key;
			Action build = scenes[next].Value;
			next = -1;
			int first = roots.Count;
			build();
			foreach(GameObject go in roots.GetRange(first, roots.Count - first))
				go.Wake();
		}

		static void Kill(GameObject go)
		{
			if(go.destroyed)
				return;
			go.transform.parent = null;
			roots.Remove(go);
			MarkDestroyed(go.transform);
			routines.RemoveAll(r => r.owner == null);
		}

		static void MarkDestroyed(Transform t)
		{
			t.gameObject.destroyed = true;
			foreach(Transform child in t.children)
				MarkDestroyed(child);
		}

		/// <summary>
		/// Runs a coroutine to its next yield; it waits for the next frame, or for the seconds of a
		/// WaitForSeconds.
		/// </summary>
		internal static void Step(Routine r)
		{
			if(!r.e.MoveNext())
			{
				routines.Remove(r);
				return;
			}
			WaitForSeconds wait = r.e.Current as WaitForSeconds;
			r.until = wait == null ? 0f : Time.time + wait.seconds;
			r.frame = frame;
		}

		/// <summary>
		/// The active objects, in hierarchy order.
		/// </summary>
		internal static List<GameObject> Active()
		{
			List<GameObject> list = new List<GameObject>();
			foreach(GameObject go in roots.ToArray())
				Collect(go.transform, list);
			return list;
		}

		static void Collect(Transform t, List<GameObject> list)
		{
			if(!t.gameObject.activeSelf)
				return;
			list.Add(t.gameObject);
			foreach(Transform child in t.children)
				Collect(child, list);
		}

		static void Each(Action<Behaviour> act)
		{
			foreach(GameObject go in Active())
			{
				foreach(Component c in go.components.ToArray())
				{
					Behaviour b = c as Behaviour;
					if(b != null && b.enabled && go.activeInHierarchy)
						act(b);
				}
			}
		}

		/// <summary>
		/// Calls a method without arguments, public or private, where the object's class declares
		/// it.
		/// </summary>
		internal static object Call(object target, string method)
		{
			MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			return m == null ? null : m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}
}
