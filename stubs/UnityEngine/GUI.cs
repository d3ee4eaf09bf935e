// Stand-in for the Unity engine (not Unity's code): immediate-mode GUI. Nothing is drawn: each frame
// the scripts' OnGUI runs once to lay out (finding which control the host's click hits: lowest depth
// first), once for the click or key event (that control answers), and once to "repaint", when the
// texts drawn and the buttons' screen rectangles are recorded for the host and tests to read.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Types here mirror Unity's GUI classes, but GUI and GUILayout calls ignore every style and
	/// texture passed to them. Label, Box, Button, TextField, Window's title and the GUILayout
	/// calls all come down to Gui.Control, and the current pass decides what that call does.
	/// </summary>
	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
	public enum EventType { MouseDown = 0, MouseUp = 1, MouseMove = 2, MouseDrag = 3, KeyDown = 4, KeyUp = 5, ScrollWheel = 6, Repaint = 7, Layout = 8, Used = 12 }

	public class Event
	{
		public static Event current { get; internal set; }
		public EventType type;
		public KeyCode keyCode;
		public char character;
		public Vector2 mousePosition;
		public int button;
		public void Use() { type = EventType.Used; }
	}

	public class GUIContent
	{
		public string text = "";
		public Texture image;
		public string tooltip = "";
		public static GUIContent none { get { return new GUIContent(); } }
		public GUIContent() { }
		public GUIContent(string text) { this.text = text ?? ""; }
		public GUIContent(Texture image) { this.image = image; }
		public GUIContent(string text, Texture image) { this.text = text ?? ""; this.image = image; }
		public GUIContent(string text, string tooltip) { this.text = text ?? ""; this.tooltip = tooltip ?? ""; }
		public GUIContent(Texture image, string tooltip) { this.image = image; this.tooltip = tooltip ?? ""; }
		public GUIContent(string text, Texture image, string tooltip) { this.text = text ?? ""; this.image = image; this.tooltip = tooltip ?? ""; }
		public GUIContent(GUIContent src) { text = src.text; image = src.image; tooltip = src.tooltip; }
	}

	public class GUIStyleState
	{
		public Texture2D background;
		public Color textColor = Color.black;
	}

	public class GUIStyle
	{
		public string name = "";
		public GUIStyleState normal = new GUIStyleState(), hover = new GUIStyleState(), active = new GUIStyleState(), focused = new GUIStyleState();
		public TextAnchor alignment;
		public Vector2 contentOffset;
		public float fixedHeight;
		public Font font;
		public int fontSize;
		public bool wordWrap;
		public GUIStyle() { }
		public GUIStyle(GUIStyle other)
		{
			if (other == null) return;
			name = other.name;
			normal = Copy(other.normal); hover = Copy(other.hover); active = Copy(other.active); focused = Copy(other.focused);
			alignment = other.alignment; contentOffset = other.contentOffset; fixedHeight = other.fixedHeight;
			font = other.font; fontSize = other.fontSize; wordWrap = other.wordWrap;
		}
		static GUIStyleState Copy(GUIStyleState s) { return new GUIStyleState { background = s.background, textColor = s.textColor }; }
		public static GUIStyle none { get { return new GUIStyle(); } }
		/// <summary>
		/// No font is measured. Width is 0.6 of the font size for each character and height is 1.3
		/// of it, with 13 used when fontSize is 0: "Play" at 13 gives 31.2 by 16.9. Unity measures
		/// the glyphs of the style's font.
		/// </summary>
		public Vector2 CalcSize(GUIContent c) { int fs = fontSize > 0 ? fontSize : 13; return new Vector2((c.text ?? "").Length * fs * 0.6f, fs * 1.3f); }
		/// <summary>
		/// Unity looks the name up among the current skin's styles, while this stub makes an empty
		/// style that only carries the name.
		/// </summary>
		public static implicit operator GUIStyle(string styleName) { GUIStyle s = new GUIStyle(); s.name = styleName; return s; }
	}

	public class GUISkin : Object
	{
		public GUIStyle box = new GUIStyle(), button = new GUIStyle(), label = new GUIStyle(), textField = new GUIStyle(), window = new GUIStyle();
		public GUIStyle horizontalScrollbar = new GUIStyle(), horizontalScrollbarThumb = new GUIStyle();
		public GUIStyle toggle = new GUIStyle();
		public Font font;
	}

	/// <summary>One text or control the GUI drew in the last frame, with its rectangle on the screen (y down).</summary>
	public class GUIDrawn
	{
		public string text;
		public Rect screenRect;
		public bool isButton;
		public override string ToString() { return text; }
	}

	internal static class Gui
	{
		internal static EventType pass;
		internal static bool click;
		internal static Vector2 clickAt;            // GUI coordinates: y down from the top
		internal static string typed;
		internal static MonoBehaviour script;
		internal static int control;
		internal static object[] winner;
		internal static readonly List<object[]> candidates = new List<object[]>();
		internal static List<GUIDrawn> drawn = new List<GUIDrawn>();
		internal static List<GUIDrawn> recording = new List<GUIDrawn>();
		internal static Vector2 offset;
		internal static readonly Stack<Vector2> offsets = new Stack<Vector2>();
		internal static string nextName, focusName, firstField;
		internal static Vector2 layoutCursor;
		internal static bool typedUsed;

		internal static Rect ToScreen(Rect r)
		{
			Vector3 a = GUI.matrix.MultiplyPoint(new Vector3(r.x + offset.x, r.y + offset.y, 0));
			Vector3 b = GUI.matrix.MultiplyPoint(new Vector3(r.x + offset.x + r.width, r.y + offset.y + r.height, 0));
			return new Rect(Math.Min(a.x, b.x), Math.Min(a.y, b.y), Math.Abs(b.x - a.x), Math.Abs(b.y - a.y));
		}

		/// <summary>Returns true for the control that the click hits; records texts when repainting.</summary>
		internal static bool Control(Rect r, string text, bool isButton)
		{
			int id = control++;
			Rect screen = ToScreen(r);
			if (pass == EventType.Repaint)
			{
				if (!string.IsNullOrEmpty(text) || isButton)
					recording.Add(new GUIDrawn { text = text ?? "", screenRect = screen, isButton = isButton });
				return false;
			}
			if (!isButton || !click || !GUI.enabled) return false;
			if (pass == EventType.Layout)
			{
				if (screen.Contains(clickAt)) candidates.Add(new object[] { script, id, GUI.depth, candidates.Count });
				return false;
			}
			return pass == EventType.MouseUp && winner != null && winner[0] == (object)script && (int)winner[1] == id;
		}

		internal static void RunFrame(List<MonoBehaviour> scripts, bool hasClick, Vector2 at, KeyCode key, string text)
		{
			click = hasClick; clickAt = at; typed = text; typedUsed = false;
			candidates.Clear(); winner = null;
			bool needsEvent = hasClick || key != KeyCode.None || !string.IsNullOrEmpty(text);
			Run(scripts, EventType.Layout, key);
			winner = candidates.OrderBy(c => (int)c[2]).ThenBy(c => (int)c[3]).FirstOrDefault();
			if (needsEvent) Run(scripts, hasClick ? EventType.MouseUp : EventType.KeyDown, key);
			recording = new List<GUIDrawn>();
			Run(scripts, EventType.Repaint, KeyCode.None);
			drawn = recording;
			click = false; typed = null;
		}

		static void Run(List<MonoBehaviour> scripts, EventType type, KeyCode key)
		{
			pass = type;
			firstField = null;
			foreach (MonoBehaviour mb in scripts)
			{
				if (mb == null || !mb.isActiveAndEnabled) continue;
				Event.current = new Event { type = type, keyCode = type == EventType.KeyDown ? key : KeyCode.None, mousePosition = clickAt, button = 0 };
				GUI.matrix = Matrix4x4.identity;
				GUI.color = Color.white;
				GUI.enabled = true;
				GUI.depth = 0;
				offset = Vector2.zero; offsets.Clear();
				script = mb; control = 0;
				Runtime.Call(mb, "OnGUI", null, false);
			}
			script = null;
			pass = EventType.Repaint;
		}
	}

	public static class GUI
	{
		public delegate void WindowFunction(int id);
		public static Matrix4x4 matrix = Matrix4x4.identity;
		public static Color color = Color.white;
		public static int depth;
		public static bool enabled = true;
		public static bool changed;
		public static string tooltip = "";
		static GUISkin skinValue;
		public static GUISkin skin { get { return skinValue ?? (skinValue = new GUISkin()); } set { skinValue = value; } }

		static string Text(GUIContent c) { return c == null ? "" : c.text; }

		public static void Label(Rect r, string text) { Gui.Control(r, text, false); }
		public static void Label(Rect r, string text, GUIStyle style) { Gui.Control(r, text, false); }
		public static void Label(Rect r, GUIContent c) { Gui.Control(r, Text(c), false); }
		public static void Label(Rect r, GUIContent c, GUIStyle style) { Gui.Control(r, Text(c), false); }
		public static void Label(Rect r, Texture t) { Gui.Control(r, null, false); }
		public static void Label(Rect r, Texture t, GUIStyle style) { Gui.Control(r, null, false); }
		public static void Box(Rect r, string text) { Gui.Control(r, text, false); }
		public static void Box(Rect r, string text, GUIStyle style) { Gui.Control(r, text, false); }
		public static void Box(Rect r, GUIContent c) { Gui.Control(r, Text(c), false); }
		public static void Box(Rect r, GUIContent c, GUIStyle style) { Gui.Control(r, Text(c), false); }
		public static void Box(Rect r, Texture t) { Gui.Control(r, null, false); }
		public static void Box(Rect r, Texture t, GUIStyle style) { Gui.Control(r, null, false); }
		/// <summary>
		/// Unlike Unity, nothing is drawn or recorded, and it does not count as a control.
		/// </summary>
		public static void DrawTexture(Rect r, Texture t) { }

		public static bool Button(Rect r, string text) { return Gui.Control(r, text, true); }
		public static bool Button(Rect r, string text, GUIStyle style) { return Gui.Control(r, text, true); }
		public static bool Button(Rect r, GUIContent c) { return Gui.Control(r, Text(c), true); }
		public static bool Button(Rect r, GUIContent c, GUIStyle style) { return Gui.Control(r, Text(c), true); }
		public static bool Button(Rect r, Texture t) { return Gui.Control(r, "", true); }
		public static bool Button(Rect r, Texture t, GUIStyle style) { return Gui.Control(r, "", true); }

		/// <summary>A click on the bar moves the thumb's middle to the click.</summary>
		public static float HorizontalScrollbar(Rect r, float value, float size, float left, float right)
		{
			return HorizontalScrollbar(r, value, size, left, right, skin.horizontalScrollbar);
		}
		public static float HorizontalScrollbar(Rect r, float value, float size, float left, float right, GUIStyle style)
		{
			if (!Gui.Control(r, null, true)) return value;
			Rect s = Gui.ToScreen(r);
			float f = s.width <= 0 ? 0 : (Gui.clickAt.x - s.x) / s.width;
			float v = left + f * (right - left) - size / 2f;
			changed = true;
			return Mathf.Clamp(v, Math.Min(left, right), Math.Max(left, right) - size);
		}

		public static void SetNextControlName(string name) { Gui.nextName = name; }
		public static void FocusControl(string name) { Gui.focusName = name; }

		/// <summary>The focused field (or the first one drawn) takes the text the host typed.</summary>
		public static string TextField(Rect r, string text) { return TextField(r, text, -1, skin.textField); }
		public static string TextField(Rect r, string text, int maxLength) { return TextField(r, text, maxLength, skin.textField); }
		public static string TextField(Rect r, string text, GUIStyle style) { return TextField(r, text, -1, style); }
		public static string TextField(Rect r, string text, int maxLength, GUIStyle style)
		{
			string name = Gui.nextName;
			Gui.nextName = null;
			text = text ?? "";
			Gui.Control(r, text, false);
			if (Gui.pass != EventType.KeyDown && Gui.pass != EventType.MouseUp) return text;
			bool focused = Gui.focusName != null ? Gui.focusName == name : Gui.firstField == null;
			if (Gui.firstField == null) Gui.firstField = name ?? "";
			if (!focused || Gui.typedUsed || string.IsNullOrEmpty(Gui.typed)) return text;
			Gui.typedUsed = true;
			string result = text + Gui.typed;
			if (maxLength > 0 && result.Length > maxLength) result = result.Substring(0, maxLength);
			changed = true;
			return result;
		}

		public static Rect Window(int id, Rect r, WindowFunction func, string title)
		{
			Gui.Control(new Rect(r.x, r.y, r.width, 0), title, false);
			BeginGroup(r);
			func(id);
			EndGroup();
			return r;
		}
		/// <summary>
		/// The style is dropped.
		/// </summary>
		public static Rect Window(int id, Rect r, WindowFunction func, string title, GUIStyle style) { return Window(id, r, func, title); }
		public static void BeginGroup(Rect r) { Gui.offsets.Push(Gui.offset); Gui.offset = Gui.offset + new Vector2(r.x, r.y); }
		public static void EndGroup() { if (Gui.offsets.Count > 0) Gui.offset = Gui.offsets.Pop(); }
	}

	public sealed class GUILayoutOption
	{
		internal float width = -1, height = -1;
	}

	public static class GUILayout
	{
		static bool horizontal;
		/// <summary>
		/// Each element is 100 by 20 unless Width or Height says otherwise, and its content goes
		/// unused. Unity sizes it to the content and style.
		/// </summary>
		static Rect NextRect(GUIContent c, GUILayoutOption[] options)
		{
			float w = 100, h = 20;
			foreach (GUILayoutOption o in options)
			{
				if (o.width >= 0) w = o.width;
				if (o.height >= 0) h = o.height;
			}
			Rect r = new Rect(Gui.layoutCursor.x, Gui.layoutCursor.y, w, h);
			if (horizontal) Gui.layoutCursor.x += w; else Gui.layoutCursor.y += h;
			return r;
		}
		public static GUILayoutOption Width(float w) { return new GUILayoutOption { width = w }; }
		public static GUILayoutOption Height(float h) { return new GUILayoutOption { height = h }; }
		public static void BeginArea(Rect r) { GUI.BeginGroup(r); Gui.layoutCursor = Vector2.zero; }
		public static void EndArea() { GUI.EndGroup(); }
		/// <summary>
		/// Options and style are ignored, and rows do not nest: EndHorizontal puts x back to 0 and
		/// turns the flow vertical again.
		/// </summary>
		public static void BeginHorizontal(params GUILayoutOption[] options) { horizontal = true; }
		public static void BeginHorizontal(GUIStyle style, params GUILayoutOption[] options) { horizontal = true; }
		public static void EndHorizontal() { horizontal = false; Gui.layoutCursor.x = 0; }
		public static bool Button(string text, params GUILayoutOption[] options) { return Gui.Control(NextRect(new GUIContent(text), options), text, true); }
		public static bool Button(GUIContent c, params GUILayoutOption[] options) { return Gui.Control(NextRect(c, options), c.text, true); }
		/// <summary>
		/// The style is dropped.
		/// </summary>
		public static bool Button(string text, GUIStyle style, params GUILayoutOption[] options) { return Button(text, options); }
		public static void Label(string text, params GUILayoutOption[] options) { Gui.Control(NextRect(new GUIContent(text), options), text, false); }
	}

	public static class GUILayoutUtility
	{
		/// <summary>
		/// Sized with this stub's CalcSize. Unlike Unity's GetRect, it leaves the layout cursor in
		/// place, so the next element starts at the same point.
		/// </summary>
		public static Rect GetRect(GUIContent c, GUIStyle style)
		{
			Vector2 size = (style ?? new GUIStyle()).CalcSize(c);
			return new Rect(Gui.layoutCursor.x, Gui.layoutCursor.y, size.x, size.y);
		}
	}
}
