// Stand-in for Unity's legacy Animation: a clip's curves set float fields of the object's
// behaviours, and its events call methods of the object, as the clip's time advances each frame.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animation : Behaviour
	{
		public AnimationClip clip;
		public bool playAutomatically = true;
		bool enabledBefore;
		float time;

		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
			time = 0f;
		}

		public void Stop()
		{
			isPlaying = false;
		}

		internal override void Enable()
		{
			if(!enabledBefore && playAutomatically)
				Play();
			enabledBefore = true;
		}

		/// <summary>
		/// Sets the animated fields at the new time, sends the events whose time has come, and
		/// stops at the clip's end.
		/// </summary>
		internal void Step(float dt)
		{
			if(!isPlaying)
				return;
			float was = time;
			time = Math.Min(time + dt, clip.length);
			foreach(AnimationClip.Curve c in clip.curves)
				c.type.GetField(c.propertyName).SetValue(gameObject.components.Find(c.type.IsInstanceOfType), c.curve.Evaluate(time));
			foreach(AnimationEvent e in clip.events)
				if(e.time > was && e.time <= time)
					gameObject.SendMessage(e.functionName);
			if(time >= clip.length)
				isPlaying = false;
		}
	}

	/// <summary>
	/// Only curves of the Animation's own object are played (relativePath "").
	/// </summary>
	public class AnimationClip : Object
	{
		internal class Curve
		{
			internal Type type;
			internal string propertyName;
			internal AnimationCurve curve;
		}

		internal List<Curve> curves = new List<Curve>();
		internal List<AnimationEvent> events = new List<AnimationEvent>();
		internal float length;

		public void SetCurve(string relativePath, Type type, string propertyName, AnimationCurve curve)
		{
			curves.Add(new Curve { type = type, propertyName = propertyName, curve = curve });
			length = Math.Max(length, curve.keys[curve.keys.Length - 1].time);
		}

		public void AddEvent(AnimationEvent evt)
		{
			events.Add(evt);
			length = Math.Max(length, evt.time);
		}
	}

	/// <summary>
	/// Straight lines between its keys; outside them it holds the end values.
	/// </summary>
	public class AnimationCurve
	{
		internal Keyframe[] keys;

		public AnimationCurve(params Keyframe[] keys)
		{
			this.keys = keys;
		}

		public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd)
		{
			return new AnimationCurve(new Keyframe(timeStart, valueStart), new Keyframe(timeEnd, valueEnd));
		}

		public float Evaluate(float time)
		{
			if(time <= keys[0].time)
				return keys[0].value;
			for(int i = 1; i < keys.Length; i++)
				if(time <= keys[i].time)
					return keys[i - 1].value + (keys[i].value - keys[i - 1].value) * (time - keys[i - 1].time) / (keys[i].time - keys[i - 1].time);
			return keys[keys.Length - 1].value;
		}
	}

	public struct Keyframe
	{
		public float time, value;

		public Keyframe(float time, float value)
		{
			this.time = time;
			this.value = value;
		}
	}

	public class AnimationEvent
	{
		public float time;
		public string functionName;
	}
}
