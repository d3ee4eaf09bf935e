// Stand-in for the Unity engine (not Unity's code): the host's part. A program or a test registers a
// builder for each scene it can make, loads one, and runs frames with the player's input: a click on
// an object, on a point of the world or on a GUI button by its text, a key, typed text, focus.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Host
	{
		static GameObject clickTarget, upTarget, hovered;
		static bool clickPending;
		static int clickButton;
		static KeyCode key = KeyCode.None;
		static string typed = "";

		/// <summary>Forgets every object, scene builder and input, and starts time again.</summary>
		public static void Reset()
		{
			Runtime.Reset();
			Time.time = 0; Time.unscaledTime = 0; Time.frameCount = 0; Time.timeScale = 1f; Time.levelStart = 0;
			Application.loadedLevelName = ""; Application.loadedLevel = -1; Application.isQuitting = false;
			AudioListener.pause = false;
			PlayerPrefs.Forget();
			Gui.drawn = new List<GUIDrawn>();
			Gui.focusName = null;
			GUI.skin = null;
			Debug.Lines.Clear();
			clickTarget = null; upTarget = null; hovered = null; clickPending = false; key = KeyCode.None; typed = "";
		}

		/// <summary>The builder creates the scene's objects when the level of that name loads.</summary>
		public static void RegisterScene(string name, Action build)
		{
			Runtime.sceneBuilders[name] = build;
			if (!Runtime.sceneOrder.Contains(name)) Runtime.sceneOrder.Add(name);
		}

		/// <summary>Loads the level and runs the frame in which it loads.</summary>
		public static void Load(string scene) { Application.LoadLevel(scene); Frame(); }

		/// <summary>One frame: Start, mouse messages, Update, Invoke, coroutines, OnGUI, destroys, level load.</summary>
		public static void Frame()
		{
			Time.frameCount++;
			Time.time += Time.deltaTime;
			Time.unscaledTime += Time.step;
			Input.buttonDown = clickPending ? clickButton : -1;
			Input.keyDown = key;
			GameObject target = clickTarget;
			bool hasClick = clickPending;
			KeyCode k = key;
			string text = typed;
			clickTarget = null; clickPending = false; key = KeyCode.None; typed = "";
			try
			{
				Runtime.RunStarts();
				// The button comes up a frame after it went down, as a player's click does.
				GameObject up = upTarget;
				upTarget = null;
				if (up != null && up.activeInHierarchy)
				{
					Send(up, "OnMouseUp");
					Send(up, "OnMouseUpAsButton");
				}
				// A click elsewhere moved the mouse off the object it stood on.
				if (hasClick && hovered != null) Send(hovered, "OnMouseExit");
				if (hasClick) hovered = null;
				if (target != null && target.activeInHierarchy && Clickable(target))
				{
					Send(target, "OnMouseEnter");
					hovered = target;
					if (Input.buttonDown == 0)
					{
						Send(target, "OnMouseDown");
						upTarget = target;
					}
				}
				Runtime.Update();
				Runtime.RunInvokes();
				Runtime.RunCoroutines(false);
				Runtime.LateUpdate();
				Vector2 gui = new Vector2(Input.mouse.x, Screen.height - Input.mouse.y);
				Gui.RunFrame(Runtime.GuiScripts(), hasClick && Input.buttonDown == 0, gui, k, text);
				Runtime.RunCoroutines(true);
				Runtime.RunDestroys();
				string level = Runtime.pendingLevel;
				Runtime.LoadPending();
				if (level != null) Time.levelStart = Time.time;
			}
			finally
			{
				Input.buttonDown = -1;
				Input.keyDown = KeyCode.None;
			}
		}
		static void Send(GameObject go, string message)
		{
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour && !c.destroyed && go.activeInHierarchy) Runtime.Call(c, message, null, true);
		}
		static bool Clickable(GameObject go)
		{
			Collider2D c2 = go.GetComponent<Collider2D>();
			Collider c = go.GetComponent<Collider>();
			GUIText t = go.GetComponent<GUIText>();
			return (c2 != null && c2.enabled) || (c != null && c.enabled) || (t != null && t.enabled);
		}

		public static void Frames(int count) { for (int i = 0; i < count; i++) Frame(); }
		/// <summary>Runs frames until that much game time has passed.</summary>
		public static void Wait(float seconds)
		{
			float end = Time.unscaledTime + seconds;
			while (Time.unscaledTime < end - 1e-4f) Frame();
		}

		/// <summary>Clicks the object (it needs an enabled collider): the mouse moves onto it for a frame, goes down in the next, up in the one after.</summary>
		public static void Click(GameObject go) { Click(go, 0); }
		public static void Click(GameObject go, int button)
		{
			Input.mouse = ScreenPointOf(go);
			Frame();
			clickTarget = go; clickPending = true; clickButton = button;
			Frame();
			if (upTarget != null) Frame();
		}
		static Vector3 ScreenPointOf(GameObject go)
		{
			if (go.GetComponent<GUIText>() != null)
				return new Vector3(go.transform.position.x * Screen.width, go.transform.position.y * Screen.height, 0);
			Camera cam = Camera.main;
			return cam != null ? cam.WorldToScreenPoint(go.transform.position) : new Vector3(Screen.width / 2f, Screen.height / 2f, 0);
		}

		/// <summary>Clicks the top-most enabled 2D collider at the world point, if any (the mouse moves there a frame first); returns its object.</summary>
		public static GameObject ClickAt(Vector3 world)
		{
			GameObject hit = Object.FindObjectsOfType<Collider2D>()
				.Where(c => c.enabled && c.OverlapPoint(world))
				.OrderByDescending(c => { SpriteRenderer sr = c.GetComponent<SpriteRenderer>(); return sr != null ? sr.sortingOrder : 0; })
				.ThenBy(c => c.transform.position.z)
				.Select(c => c.gameObject).FirstOrDefault();
			MoveMouse(world);
			clickTarget = hit; clickPending = true; clickButton = 0;
			Frame();
			if (upTarget != null) Frame();
			return hit;
		}

		/// <summary>Moves the mouse onto the world point without clicking and runs a frame (the loupe follows it).</summary>
		public static void MoveMouse(Vector3 world)
		{
			Camera cam = Camera.main;
			Input.mouse = cam != null ? cam.WorldToScreenPoint(world) : Vector3.zero;
			Frame();
		}

		/// <summary>Clicks the screen at a GUI point (y down from the top), the mouse standing there a frame first.</summary>
		public static void ClickScreen(Vector2 guiPoint)
		{
			Input.mouse = new Vector3(guiPoint.x, Screen.height - guiPoint.y, 0);
			Frame();
			clickPending = true; clickButton = 0; clickTarget = null;
			Frame();
		}

		/// <summary>Clicks the GUI button drawn last frame with this text; false when none is drawn.</summary>
		public static bool ClickButton(string text)
		{
			GUIDrawn b = Gui.drawn.FirstOrDefault(d => d.isButton && d.text == text);
			if (b == null) return false;
			ClickScreen(b.screenRect.center);
			return true;
		}

		public static void PressKey(KeyCode k) { key = k; Frame(); }
		/// <summary>Types the text into the focused text field in the next frame.</summary>
		public static void Type(string text) { typed = text; Frame(); }
		/// <summary>Sends OnApplicationFocus to every script, as Unity does when the window gains or loses focus.</summary>
		public static void Focus(bool focused) { Runtime.Broadcast("OnApplicationFocus", focused); }

		/// <summary>What the GUI drew in the last frame.</summary>
		public static IList<GUIDrawn> Drawn { get { return Gui.drawn; } }
		/// <summary>The texts on the screen: the GUI's, then those of enabled GUITexts and visible TextMeshes.</summary>
		public static List<string> Texts()
		{
			List<string> texts = Gui.drawn.Where(d => d.text != "").Select(d => d.text).ToList();
			foreach (GUIText g in Object.FindObjectsOfType<GUIText>()) if (g.enabled && !string.IsNullOrEmpty(g.text)) texts.Add(g.text);
			foreach (TextMesh t in Object.FindObjectsOfType<TextMesh>())
			{
				Renderer r = t.GetComponent<Renderer>();
				if ((r == null || r.enabled) && !string.IsNullOrEmpty(t.text)) texts.Add(t.text);
			}
			return texts;
		}
		public static bool Quitting { get { return Application.isQuitting; } }
	}
}
