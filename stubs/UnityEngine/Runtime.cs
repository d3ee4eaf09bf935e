// Stand-in for the Unity engine (not Unity's code): the frame loop. It calls the scripts' messages by
// name in Unity's order, runs coroutines and Invoke, destroys objects at the end of the frame and
// loads levels there through scene builders that the host registers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	internal static class Runtime
	{
		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<KeyValuePair<Object, float>> destroyQueue = new List<KeyValuePair<Object, float>>();
		class Invocation { public MonoBehaviour owner; public string method; public float at; }
		static readonly List<Invocation> invokes = new List<Invocation>();
		static readonly Dictionary<string, MethodInfo> methodCache = new Dictionary<string, MethodInfo>();
		internal static readonly Dictionary<string, Action> sceneBuilders = new Dictionary<string, Action>();
		internal static readonly List<string> sceneOrder = new List<string>();
		internal static string pendingLevel;
		internal static AsyncOperation pendingOperation;

		internal static IEnumerable<GameObject> Objects() { return objects.ToArray().Where(o => !o.destroyed); }
		internal static void Register(GameObject go) { objects.Add(go); }

		internal static void Reset()
		{
			foreach (GameObject go in objects.ToArray()) Kill(go);
			building = null;
			objects.Clear(); coroutines.Clear(); destroyQueue.Clear(); invokes.Clear();
			sceneBuilders.Clear(); sceneOrder.Clear();
			pendingLevel = null; pendingOperation = null;
		}

		internal static Type FindType(string name)
		{
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type t;
				try { t = a.GetType(name); } catch { continue; }
				if (t != null && typeof(Component).IsAssignableFrom(t)) return t;
			}
			return null;
		}

		// ---- messages ----
		static MethodInfo Find(Type type, string name)
		{
			string key = type.FullName + "." + name;
			MethodInfo m;
			if (methodCache.TryGetValue(key, out m)) return m;
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where(x => x.Name == name && x.GetParameters().Length <= 1).OrderBy(x => x.GetParameters().Length).FirstOrDefault();
				if (m != null) break;
			}
			methodCache[key] = m;
			return m;
		}
		internal static bool Has(Component c, string name) { return Find(c.GetType(), name) != null; }

		/// <summary>Calls the most-derived method of that name; a coroutine method is started.</summary>
		internal static bool Call(Component c, string name, object arg, bool startCoroutine)
		{
			MethodInfo m = Find(c.GetType(), name);
			if (m == null) return false;
			object result = Run(c, m, arg);
			IEnumerator e = result as IEnumerator;
			if (e != null && c is MonoBehaviour) StartCoroutine((MonoBehaviour)c, e, name);
			return true;
		}
		internal static object Invoke(Component c, string name, object arg)
		{
			MethodInfo m = Find(c.GetType(), name);
			if (m == null) { Debug.LogError("No method " + name + " on " + c.GetType().Name); return null; }
			return Run(c, m, arg);
		}
		static object Run(Component c, MethodInfo m, object arg)
		{
			object[] args = m.GetParameters().Length == 0 ? null : new object[] { arg };
			try { return m.Invoke(c, args); }
			catch (TargetInvocationException ex)
			{
				Debug.LogException(ex.InnerException);
				return null;
			}
		}

		// ---- lifecycle ----
		// While a scene is built, Awake waits until all its objects are there, as when Unity loads a scene.
		static List<MonoBehaviour> building;
		internal static void Added(Component c)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb == null) return;
			if (building != null) building.Add(mb);
			else if (c.gameObject.activeInHierarchy) Awake(mb);
		}
		static void Awake(MonoBehaviour mb)
		{
			if (mb.awoken) return;
			mb.awoken = true;
			Call(mb, "Awake", null, true);
			if (mb.enabled && !mb.destroyed) Call(mb, "OnEnable", null, true);
		}
		internal static void ActiveChanged(GameObject go, bool before)
		{
			bool now = go.activeInHierarchy;
			if (now == before) return;
			foreach (MonoBehaviour mb in go.GetComponentsInChildren<MonoBehaviour>(true))
			{
				if (!mb.gameObject.activeInHierarchy && now) continue;
				if (now) { if (!mb.awoken) Awake(mb); else if (mb.enabled) Call(mb, "OnEnable", null, true); }
				else
				{
					if (mb.enabled && mb.awoken) Call(mb, "OnDisable", null, true);
					StopCoroutines(mb);
				}
			}
		}

		static List<MonoBehaviour> Live()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray())
			{
				if (go.destroyed || !go.activeInHierarchy) continue;
				foreach (Component c in go.components.ToArray())
				{
					MonoBehaviour mb = c as MonoBehaviour;
					if (mb != null && !mb.destroyed && mb.enabled) list.Add(mb);
				}
			}
			return list;
		}
		internal static void Broadcast(string message, object arg)
		{
			foreach (MonoBehaviour mb in Live())
				if (!mb.destroyed && mb.gameObject.activeInHierarchy) Call(mb, message, arg, true);
		}
		internal static void RunStarts()
		{
			foreach (MonoBehaviour mb in Live())
			{
				if (mb.started || mb.destroyed || !mb.isActiveAndEnabled) continue;
				mb.started = true;
				Call(mb, "Start", null, true);
			}
		}
		internal static void Update()
		{
			RunStarts();
			foreach (MonoBehaviour mb in Live())
				if (mb.started && !mb.destroyed && mb.isActiveAndEnabled) Call(mb, "Update", null, false);
		}
		internal static void LateUpdate()
		{
			foreach (MonoBehaviour mb in Live())
				if (mb.started && !mb.destroyed && mb.isActiveAndEnabled) Call(mb, "LateUpdate", null, false);
		}
		internal static List<MonoBehaviour> GuiScripts()
		{
			return Live().Where(mb => mb.started && Has(mb, "OnGUI")).ToList();
		}

		// ---- coroutines ----
		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string method)
		{
			Coroutine co = new Coroutine();
			co.owner = owner; co.method = method;
			co.stack.Push(routine);
			coroutines.Add(co);
			Step(co);
			return co;
		}
		internal static void StopCoroutines(MonoBehaviour owner, string method = null, Coroutine only = null)
		{
			foreach (Coroutine co in coroutines.ToArray())
				if (co.owner == (object)owner && (method == null || co.method == method) && (only == null || co == only)) Finish(co);
		}
		static bool Waiting(Coroutine co, bool endOfFrame)
		{
			object w = co.waitFor;
			if (w == null) return false;
			if (w is WaitForSeconds) return Time.time < co.resumeAt;
			if (w is WaitForEndOfFrame) return !endOfFrame;
			if (w is Coroutine) return !((Coroutine)w).done;
			if (w is AsyncOperation) return !((AsyncOperation)w).isDone;
			return false;
		}
		/// <summary>Runs the coroutine until it yields something to wait for.</summary>
		static void Step(Coroutine co)
		{
			while (!co.done)
			{
				if (co.owner == null || !co.owner.gameObject.activeInHierarchy) { Finish(co); return; }
				IEnumerator top = co.stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception ex) { Debug.LogException(ex); Finish(co); return; }
				if (!more)
				{
					co.stack.Pop();
					if (co.stack.Count == 0) { Finish(co); return; }
					continue;
				}
				object y = top.Current;
				if (y is IEnumerator) { co.stack.Push((IEnumerator)y); continue; }
				co.waitFor = y;
				if (y is WaitForSeconds) co.resumeAt = Time.time + ((WaitForSeconds)y).seconds;
				co.stepFrame = Time.frameCount;
				return;
			}
		}
		static void Finish(Coroutine co) { co.done = true; coroutines.Remove(co); }
		internal static void RunCoroutines(bool endOfFrame)
		{
			foreach (Coroutine co in coroutines.ToArray())
			{
				if (co.done || co.stepFrame == Time.frameCount && !(co.waitFor is WaitForEndOfFrame)) continue;
				if (endOfFrame != (co.waitFor is WaitForEndOfFrame)) continue;
				if (Waiting(co, endOfFrame)) continue;
				co.waitFor = null;
				Step(co);
			}
		}

		// ---- Invoke ----
		internal static void AddInvoke(MonoBehaviour owner, string method, float delay)
		{
			invokes.Add(new Invocation { owner = owner, method = method, at = Time.time + delay });
		}
		internal static void CancelInvoke(MonoBehaviour owner)
		{
			invokes.RemoveAll(i => i.owner == (object)owner);
		}
		internal static void RunInvokes()
		{
			foreach (Invocation i in invokes.ToArray())
			{
				if (Time.time + 1e-4f < i.at) continue;
				if (i.owner == null) { invokes.Remove(i); continue; }
				invokes.Remove(i);
				if (i.owner.gameObject.activeInHierarchy) Invoke(i.owner, i.method, null);
			}
		}

		// ---- destroy ----
		internal static void DestroyLater(Object o, float t)
		{
			destroyQueue.Add(new KeyValuePair<Object, float>(o, Time.time + t));
		}
		internal static void RunDestroys()
		{
			foreach (KeyValuePair<Object, float> p in destroyQueue.ToArray())
			{
				if (p.Value > Time.time + 1e-4f) continue;
				destroyQueue.Remove(p);
				DestroyNow(p.Key);
			}
		}
		internal static void DestroyNow(Object o)
		{
			if (o.destroyed) return;
			if (o is GameObject) { Kill((GameObject)o); return; }
			Component c = o as Component;
			if (c == null) { o.destroyed = true; return; }
			if (c is Transform) { Kill(c.gameObject); return; }
			if (c is MonoBehaviour && c.gameObject.activeInHierarchy && ((MonoBehaviour)c).awoken)
			{
				if (((MonoBehaviour)c).enabled) Call(c, "OnDisable", null, false);
				Call(c, "OnDestroy", null, false);
			}
			c.destroyed = true;
			c.gameObject.components.Remove(c);
			if (c is MonoBehaviour) { StopCoroutines((MonoBehaviour)c); CancelInvoke((MonoBehaviour)c); }
		}
		static void Kill(GameObject go)
		{
			if (go.destroyed) return;
			foreach (Transform child in go.transform.children.ToArray()) Kill(child.gameObject);
			// Scripts on a destroyed object get OnDestroy but no OnDisable in this stub, unlike
			// Unity, which calls OnDisable on enabled scripts first.
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour && go.activeInHierarchy && ((MonoBehaviour)c).awoken) Call(c, "OnDestroy", null, false);
			go.destroyed = true;
			foreach (Component c in go.components.ToArray())
			{
				c.destroyed = true;
				if (c is MonoBehaviour) { StopCoroutines((MonoBehaviour)c); CancelInvoke((MonoBehaviour)c); }
			}
			if (go.transform.parent != null && !go.transform.parent.destroyed) go.transform.parent.children.Remove(go.transform);
			objects.Remove(go);
		}

		// ---- clone ----
		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			GameObject src = original as GameObject ?? (original is Component ? ((Component)original).gameObject : null);
			// Anything that is neither a game object nor a component comes back uncopied in this
			// stub, unlike Unity, which clones such assets too.
			if (src == null) return original;
			GameObject copy = CloneTree(src, null);
			copy.name = src.name + "(Clone)";
			if (position.HasValue) copy.transform.position = position.Value;
			if (rotation.HasValue) copy.transform.rotation = rotation.Value;
			copy.active = src.active;
			foreach (MonoBehaviour mb in copy.GetComponentsInChildren<MonoBehaviour>(false)) Awake(mb);
			if (original is Component) return copy.GetComponent(original.GetType());
			return copy;
		}
		static readonly MethodInfo memberwise = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);
		static GameObject CloneTree(GameObject src, Transform parent)
		{
			GameObject copy = new GameObject(src.name);
			copy.tag = src.tag; copy.layer = src.layer;
			copy.transform.parent = parent;
			copy.transform.localPosition = src.transform.localPosition;
			copy.transform.localRotation = src.transform.localRotation;
			copy.transform.localScale = src.transform.localScale;
			foreach (Component c in src.components.Skip(1))
			{
				// A shallow copy: lists, arrays and references to objects in the source tree stay
				// shared with the original, unlike Unity, which copies serialized collections and
				// remaps references inside the cloned hierarchy to the copies.
				Component k = (Component)memberwise.Invoke(c, null);
				k.go = copy;
				MonoBehaviour mb = k as MonoBehaviour;
				if (mb != null) { mb.awoken = false; mb.started = false; }
				copy.components.Add(k);
			}
			foreach (Transform child in src.transform.children) CloneTree(child.gameObject, copy.transform).active = child.gameObject.active;
			return copy;
		}

		// ---- levels ----
		internal static void LoadPending()
		{
			if (pendingLevel == null) return;
			string level = pendingLevel;
			AsyncOperation op = pendingOperation;
			pendingLevel = null; pendingOperation = null;
			// Roots are destroyed even when no builder is registered for the level, and
			// loadedLevel becomes -1 when the level is not in sceneOrder, unlike Unity, which
			// refuses to load an unknown scene and logs an error.
			foreach (GameObject go in objects.ToArray())
				if (!go.keep && go.transform.parent == null) Kill(go);
			destroyQueue.RemoveAll(p => p.Key.destroyed);
			Application.loadedLevelName = level;
			Application.loadedLevel = sceneOrder.IndexOf(level);
			Action build;
			if (sceneBuilders.TryGetValue(level, out build))
			{
				building = new List<MonoBehaviour>();
				try { build(); }
				finally
				{
					List<MonoBehaviour> made = building;
					building = null;
					foreach (MonoBehaviour mb in made) if (!mb.destroyed && mb.gameObject.activeInHierarchy) Awake(mb);
				}
			}
			if (op != null) op.Finish();
			Broadcast("OnLevelWasLoaded", Application.loadedLevel);
		}
	}
}
