// Stand-in for the Unity engine's scene graph: Object, GameObject, Component, Transform and the
// behaviours. It keeps the objects of the running scene for the stand-in player loop (Player.cs).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
#pragma warning disable 660, 661
	public class Object
	{
		public virtual string name { get; set; }

		internal virtual bool alive { get { return true; } }

		// A destroyed object compares equal to null, as in Unity.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = a is null || !a.alive;
			bool bNull = b is null || !b.alive;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public static Object Instantiate(Object original)
		{
			// Only a Prefab can be instantiated in this stub: its function builds a new object,
			// which is woken at once; Unity instead clones any object passed.
			GameObject copy = ((Prefab)original).build();
			copy.Wake();
			return copy;
		}

		public static void Destroy(Object obj)
		{
			Destroy(obj, 0f);
		}

		public static void Destroy(Object obj, float t)
		{
			// Only a GameObject can be destroyed here, the cast throwing for a component, which
			// Unity would remove on its own.
			if(obj != null)
				Player.doomed.Add(new KeyValuePair<GameObject, float>((GameObject)obj, Time.time + t));
		}

		public static Object FindObjectOfType(Type type)
		{
			foreach(GameObject go in Player.Active())
				foreach(Component c in go.components)
					if(type.IsInstanceOfType(c))
						return c;
			return null;
		}

		public static void DontDestroyOnLoad(Object target)
		{
			((GameObject)target).kept = true;
		}
	}

	/// <summary>
	/// A prefab for the host's scenes: the function builds one fresh copy.
	/// </summary>
	public class Prefab : Object
	{
		internal Func<GameObject> build;

		public Prefab(Func<GameObject> build)
		{
			this.build = build;
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool destroyed, kept;
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Player.roots.Add(this);
		}

		public Transform transform { get; private set; }

		internal override bool alive { get { return !destroyed; } }

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			bool was = activeInHierarchy;
			active = value;
			if(!was && activeInHierarchy)
				Wake();
			if(was && !activeInHierarchy)
				Player.routines.RemoveAll(r => !r.owner.gameObject.activeInHierarchy);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			// Here a new component gets no Awake or OnEnable until a Wake; Unity runs them inside
			// AddComponent when the object is active.
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.Find(c => c is T) as T;
		}

		public T GetComponentInChildren<T>() where T : Component
		{
			if(!activeInHierarchy)
				return null;
			T found = GetComponent<T>();
			foreach(Transform child in transform.children)
				if(found == null)
					found = child.gameObject.GetComponentInChildren<T>();
			return found;
		}

		public static GameObject Find(string name)
		{
			return Player.Active().Find(go => go.name == name);
		}

		public void SendMessage(string methodName)
		{
			// A message that nothing handles passes silently here; Unity by default logs an error
			// when there is no receiver.
			foreach(Component c in components.ToArray())
				if(c is MonoBehaviour)
					Player.Call(c, methodName);
		}

		/// <summary>
		/// Awake (once) and OnEnable for the behaviours of an object that has become active, then
		/// for its active children.
		/// </summary>
		internal void Wake()
		{
			if(!activeInHierarchy)
				return;
			foreach(Component c in components.ToArray())
			{
				Behaviour b = c as Behaviour;
				if(b is null)
					continue;
				if(!b.awake)
				{
					b.awake = true;
					Player.Call(b, "Awake");
				}
				if(b.enabled)
					b.Enable();
			}
			foreach(Transform child in transform.children.ToArray())
				child.gameObject.Wake();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		internal override bool alive { get { return gameObject.alive; } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		public T GetComponentInChildren<T>() where T : Component
		{
			return gameObject.GetComponentInChildren<T>();
		}
	}

	public class Transform : Component, IEnumerable
	{
		Transform up;
		internal List<Transform> children = new List<Transform>();

		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Vector3 localEulerAngles;

		/// <summary>
		/// Setting it moves the object under the new parent (null: a root of the scene) and keeps
		/// its local values.
		/// </summary>
		public Transform parent
		{
			get { return up; }
			set
			{
				if(up is null)
					Player.roots.Remove(gameObject);
				else
					up.children.Remove(this);
				up = value;
				if(up is null)
					Player.roots.Add(gameObject);
				else
					up.children.Add(this);
			}
		}

		public IEnumerator GetEnumerator()
		{
			return children.ToArray().GetEnumerator();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
		internal bool awake, started;

		internal virtual void Enable()
		{
			Player.Call(this, "OnEnable");
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public void StartCoroutine(string methodName)
		{
			StartCoroutine((IEnumerator)Player.Call(this, methodName));
		}

		public void StartCoroutine(IEnumerator routine)
		{
			Player.Routine r = new Player.Routine { owner = this, e = routine };
			Player.routines.Add(r);
			Player.Step(r);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
	}
}
