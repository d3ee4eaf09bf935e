// Stand-in for the Unity engine (not Unity's code): the object model. Objects live in one plain list,
// are found by name, tag and type, and are destroyed at the end of the frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		static int nextId = 1;
		readonly int id = nextId++;
		internal bool destroyed;
		string objName = "";

		public virtual string name { get { return objName; } set { objName = value; } }
		public override string ToString() { return name + " (" + GetType().Name + ")"; }
		/// <summary>
		/// Equals compares references in this stub, so a destroyed object is not Equal to null,
		/// unlike Unity, where it is.
		/// </summary>
		public override bool Equals(object o) { return ReferenceEquals(this, o); }
		public override int GetHashCode() { return id; }

		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
		public static bool operator ==(Object a, Object b)
		{
			if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !IsNull(o); }

		public static void Destroy(Object o) { Destroy(o, 0f); }
		public static void Destroy(Object o, float t) { if (!IsNull(o)) Runtime.DestroyLater(o, t); }
		public static void DestroyObject(Object o) { Destroy(o); }
		public static void DestroyObject(Object o, float t) { Destroy(o, t); }
		public static void DestroyImmediate(Object o) { if (!IsNull(o)) Runtime.DestroyNow(o); }
		public static void DontDestroyOnLoad(Object o)
		{
			GameObject go = o as GameObject ?? (o is Component ? ((Component)o).gameObject : null);
			// A child object makes its whole root survive level loads in this stub, unlike Unity,
			// which accepts only root objects and components on them and logs a warning for
			// others.
			if (go != null) go.transform.root.gameObject.keep = true;
		}

		public static Object Instantiate(Object original) { return Runtime.Clone(original, null, null); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Runtime.Clone(original, position, rotation); }
		public static T Instantiate<T>(T original) where T : Object { return (T)Runtime.Clone(original, null, null); }

		public static Object FindObjectOfType(Type type) { Object[] all = FindObjectsOfType(type); return all.Length > 0 ? all[0] : null; }
		public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
		/// <summary>Every live object of the type on an active object, as an array of that very type.</summary>
		public static Object[] FindObjectsOfType(Type type)
		{
			List<object> found = new List<object>();
			foreach (GameObject go in Runtime.Objects())
			{
				if (!go.activeInHierarchy) continue;
				if (type.IsAssignableFrom(typeof(GameObject))) found.Add(go);
				foreach (Component c in go.components.ToArray())
					if (!c.destroyed && type.IsInstanceOfType(c)) found.Add(c);
			}
			Array arr = Array.CreateInstance(type, found.Count);
			for (int i = 0; i < found.Count; i++) arr.SetValue(found[i], i);
			return (Object[])arr;
		}
		public static T[] FindObjectsOfType<T>() where T : Object { return (T[])FindObjectsOfType(typeof(T)); }
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true;
		internal bool keep;
		internal bool isAsset;
		/// <summary>
		/// Any string can be set as the tag in this stub, unlike Unity, which throws when the tag
		/// is not defined in the tag manager.
		/// </summary>
		public string tag = "Untagged";
		public int layer;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, new Type[0]) { }
		public GameObject(string name, params Type[] types)
		{
			this.name = name;
			Runtime.Register(this);
			Add(typeof(Transform));
			foreach (Type t in types) AddComponent(t);
		}
		internal GameObject(string name, bool asset)
		{
			this.name = name;
			isAsset = asset;
			Add(typeof(Transform));
		}

		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return (Transform)components[0]; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy
		{
			get
			{
				if (!active || destroyed || isAsset) return false;
				Transform p = transform.parent;
				return p == null || p.gameObject.activeInHierarchy;
			}
		}
		public void SetActive(bool value)
		{
			if (active == value) return;
			bool before = activeInHierarchy;
			active = value;
			Runtime.ActiveChanged(this, before);
		}

		internal Component Add(Type t)
		{
			Component c = (Component)Activator.CreateInstance(t, true);
			// Unity's serializer gives a script's serialized string fields "" rather than null.
			if (c is MonoBehaviour)
				foreach (System.Reflection.FieldInfo f in t.GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance))
					if (f.FieldType == typeof(string) && !f.IsInitOnly && !f.IsNotSerialized && f.GetValue(c) == null) f.SetValue(c, "");
			c.go = this;
			components.Add(c);
			return c;
		}
		public Component AddComponent(Type t)
		{
			Component c = Add(t);
			Runtime.Added(c);
			return c;
		}
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(string className)
		{
			Type t = Runtime.FindType(className);
			return t == null ? null : AddComponent(t);
		}

		public Component GetComponent(Type t)
		{
			foreach (Component c in components) if (!c.destroyed && t.IsInstanceOfType(c)) return c;
			return null;
		}
		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
		public Component GetComponent(string className)
		{
			foreach (Component c in components) if (!c.destroyed && c.GetType().Name == className) return c;
			return null;
		}
		public Component[] GetComponents(Type t) { return Typed(t, components.Where(c => !c.destroyed && t.IsInstanceOfType(c))); }
		public T[] GetComponents<T>() { return (T[])(object)GetComponents(typeof(T)); }
		public Component[] GetComponentsInChildren(Type t) { return GetComponentsInChildren(t, false); }
		public Component[] GetComponentsInChildren(Type t, bool includeInactive)
		{
			List<Component> found = new List<Component>();
			Collect(this, t, includeInactive, found);
			return Typed(t, found);
		}
		static void Collect(GameObject go, Type t, bool inactive, List<Component> found)
		{
			if (!inactive && !go.activeSelf) return;
			foreach (Component c in go.components) if (!c.destroyed && t.IsInstanceOfType(c)) found.Add(c);
			foreach (Transform child in go.transform.children.ToArray()) Collect(child.gameObject, t, inactive, found);
		}
		public T[] GetComponentsInChildren<T>() { return (T[])(object)GetComponentsInChildren(typeof(T), false); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) { return (T[])(object)GetComponentsInChildren(typeof(T), includeInactive); }
		public Component GetComponentInChildren(Type t) { Component[] all = GetComponentsInChildren(t, false); return all.Length > 0 ? all[0] : null; }
		public T GetComponentInChildren<T>() { return (T)(object)GetComponentInChildren(typeof(T)); }
		public Component GetComponentInParent(Type t)
		{
			// Inactive parents are searched too in this stub, unlike Unity, which returns only
			// components on active objects here.
			for (Transform p = transform; p != null; p = p.parent)
			{
				Component c = p.gameObject.GetComponent(t);
				if (c != null) return c;
			}
			return null;
		}
		public T GetComponentInParent<T>() { return (T)(object)GetComponentInParent(typeof(T)); }
		static Component[] Typed(Type t, IEnumerable<Component> items)
		{
			List<Component> list = items.ToList();
			Array arr = Array.CreateInstance(t, list.Count);
			for (int i = 0; i < list.Count; i++) arr.SetValue(list[i], i);
			return arr as Component[] ?? list.ToArray();
		}

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }

		/// <summary>Calls the named method on every script of this object, private ones included.</summary>
		public void SendMessage(string method) { SendMessage(method, null, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string method, object value) { SendMessage(method, value, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string method, object value, SendMessageOptions options)
		{
			bool any = false;
			// Scripts are called here even when the object is inactive, unlike Unity, which sends
			// no messages to inactive objects.
			foreach (Component c in components.ToArray())
				if (!c.destroyed && Runtime.Call(c, method, value, true)) any = true;
			if (!any && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + method + " has no receiver on " + name);
		}

		/// <summary>The first active object of that name; a path "a/b" walks down from a root.</summary>
		public static GameObject Find(string name)
		{
			if (name == null) return null;
			if (name.Contains("/"))
			{
				string[] parts = name.Trim('/').Split('/');
				foreach (GameObject root in Runtime.Objects())
				{
					if (root.transform.parent != null || root.name != parts[0] || !root.activeInHierarchy) continue;
					Transform t = root.transform;
					for (int i = 1; i < parts.Length && t != null; i++) t = t.FindChild(parts[i]);
					if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
				}
				return null;
			}
			foreach (GameObject go in Runtime.Objects()) if (go.name == name && go.activeInHierarchy) return go;
			return null;
		}
		public static GameObject FindWithTag(string tag)
		{
			// An undefined tag gives null in this stub, unlike Unity, which throws.
			foreach (GameObject go in Runtime.Objects()) if (go.tag == tag && go.activeInHierarchy) return go;
			return null;
		}
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			// An undefined tag gives an empty array in this stub, unlike Unity, which throws.
			return Runtime.Objects().Where(go => go.tag == tag && go.activeInHierarchy).ToArray();
		}
	}

	public class Component : Object
	{
		internal GameObject go;
		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		public override string name { get { return go.name; } set { go.name = value; } }
		public string tag { get { return go.tag; } set { go.tag = value; } }

		public Component GetComponent(Type t) { return go.GetComponent(t); }
		public T GetComponent<T>() { return go.GetComponent<T>(); }
		public Component GetComponent(string className) { return go.GetComponent(className); }
		public Component[] GetComponents(Type t) { return go.GetComponents(t); }
		public T[] GetComponents<T>() { return go.GetComponents<T>(); }
		public Component GetComponentInChildren(Type t) { return go.GetComponentInChildren(t); }
		public T GetComponentInChildren<T>() { return go.GetComponentInChildren<T>(); }
		public T GetComponentInParent<T>() { return go.GetComponentInParent<T>(); }
		public Component[] GetComponentsInChildren(Type t) { return go.GetComponentsInChildren(t); }
		public Component[] GetComponentsInChildren(Type t, bool includeInactive) { return go.GetComponentsInChildren(t, includeInactive); }
		public T[] GetComponentsInChildren<T>() { return go.GetComponentsInChildren<T>(); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) { return go.GetComponentsInChildren<T>(includeInactive); }

		public Renderer renderer { get { return go.renderer; } }
		public Collider2D collider2D { get { return go.collider2D; } }
		public Collider collider { get { return go.collider; } }
		public AudioSource audio { get { return go.audio; } }
		public Camera camera { get { return go.camera; } }

		public void SendMessage(string method) { go.SendMessage(method); }
		public void SendMessage(string method, object value) { go.SendMessage(method, value); }
		public void SendMessage(string method, object value, SendMessageOptions o) { go.SendMessage(method, value, o); }
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;
		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled == value) return;
				isEnabled = value;
				if (go != null && go.activeInHierarchy && this is MonoBehaviour)
					Runtime.Call(this, value ? "OnEnable" : "OnDisable", null, false);
			}
		}
		public bool isActiveAndEnabled { get { return isEnabled && go != null && go.activeInHierarchy; } }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		/// <summary>
		/// On an inactive object the routine is dropped without running a step in this stub, unlike
		/// Unity, which logs an error that the coroutine could not be started.
		/// </summary>
		public Coroutine StartCoroutine(IEnumerator routine) { return Runtime.StartCoroutine(this, routine, null); }
		public Coroutine StartCoroutine(string method) { return StartCoroutine(method, null); }
		public Coroutine StartCoroutine(string method, object value)
		{
			object result = Runtime.Invoke(this, method, value);
			IEnumerator e = result as IEnumerator;
			return e == null ? null : Runtime.StartCoroutine(this, e, method);
		}
		public void StopCoroutine(string method) { Runtime.StopCoroutines(this, method); }
		public void StopCoroutine(Coroutine routine) { if (routine != null) Runtime.StopCoroutines(this, null, routine); }
		public void StopAllCoroutines() { Runtime.StopCoroutines(this); }

		public void Invoke(string method, float time) { Runtime.AddInvoke(this, method, time); }

		public static void print(object message) { Debug.Log(message); }
	}

	public class YieldInstruction { }

	public sealed class Coroutine : YieldInstruction
	{
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal MonoBehaviour owner;
		internal string method;
		internal object waitFor;
		internal float resumeAt;
		internal int stepFrame;
		internal bool done;
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class WaitForEndOfFrame : YieldInstruction { }

	[AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
	public sealed class ContextMenu : Attribute { public ContextMenu(string itemName) { } }
}
