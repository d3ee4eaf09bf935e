// Stand-in for the Unity engine (not Unity's code): time, input, screen, application and level
// loading, debug log, PlayerPrefs saved to a file, and Resources answering with blank assets.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1f;
		internal static float step = 0.05f;
		public static float time { get; internal set; }
		public static float unscaledTime { get; internal set; }
		public static int frameCount { get; internal set; }
		/// <summary>
		/// A fixed 0.05 s per frame scaled by timeScale, so every frame counts as equally long,
		/// unlike Unity, which measures the real frame time; for example, the map's fade at 4 per
		/// second takes exactly 5 frames here (0.2 per frame).
		/// </summary>
		public static float deltaTime { get { return step * timeScale; } }
		public static float fixedDeltaTime = 0.02f;
		internal static float levelStart;
	}

	public enum KeyCode
	{
		None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
		Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
		A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
		Delete = 127, UpArrow = 273, DownArrow, RightArrow, LeftArrow, F1 = 282,
		Mouse0 = 323, Mouse1, Mouse2
	}

	public static class Input
	{
		internal static Vector3 mouse;
		internal static int buttonDown = -1;
		internal static KeyCode keyDown = KeyCode.None;
		public static Vector3 mousePosition { get { return mouse; } }
		public static bool GetMouseButtonDown(int button) { return buttonDown == button; }
		public static bool GetKeyDown(KeyCode key) { return key != KeyCode.None && keyDown == key; }
		/// <summary>
		/// An unknown key name just gives false here, while Unity throws an ArgumentException.
		/// </summary>
		public static bool GetKeyDown(string name) { return keyDown != KeyCode.None && KeyName(keyDown) == name.ToLowerInvariant(); }
		internal static string KeyName(KeyCode k)
		{
			if (k >= KeyCode.A && k <= KeyCode.Z) return ((char)k).ToString();
			if (k >= KeyCode.Alpha0 && k <= KeyCode.Alpha9) return ((char)k).ToString();
			switch (k)
			{
				case KeyCode.Return: return "return";
				case KeyCode.Escape: return "escape";
				case KeyCode.Space: return "space";
				default: return k.ToString().ToLowerInvariant();
			}
		}
	}

	public enum CursorMode { Auto, ForceSoftware }
	public static class Cursor
	{
		public static Texture2D current;
		/// <summary>
		/// The hotspot and mode are ignored; only the texture is kept.
		/// </summary>
		public static void SetCursor(Texture2D texture, Vector2 hotspot, CursorMode mode) { current = texture; }
		public static bool visible = true;
	}

	public static class Screen
	{
		public static int width = 1366;
		public static int height = 768;
		public static bool fullScreen = true;
		public static bool showCursor = true;
		public static Resolution[] resolutions = new[] { Res(1024, 768), Res(1280, 720), Res(1366, 768), Res(1920, 1080) };
		static Resolution Res(int w, int h) { Resolution r = new Resolution(); r.width = w; r.height = h; r.refreshRate = 60; return r; }
		/// <summary>
		/// Applies at once, while Unity applies a resolution change only after the current frame
		/// has finished.
		/// </summary>
		public static void SetResolution(int w, int h, bool full) { width = w; height = h; fullScreen = full; }
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }
		public static int loadedLevel { get; internal set; }
		public static int targetFrameRate = -1;
		public static bool isQuitting { get; internal set; }
		public static string dataPath { get { return Path.Combine(Directory.GetCurrentDirectory(), "Data"); } }

		/// <summary>Loads the level at the end of this frame.</summary>
		public static void LoadLevel(string name) { Runtime.pendingLevel = name; Runtime.pendingOperation = null; }
		public static void LoadLevel(int index)
		{
			// An index outside the scene order loads a scene named Level plus the index, for
			// example Level7, while Unity does not load a scene that is not in the build.
			LoadLevel(index >= 0 && index < Runtime.sceneOrder.Count ? Runtime.sceneOrder[index] : "Level" + index);
		}
		public static AsyncOperation LoadLevelAsync(string name)
		{
			AsyncOperation op = new AsyncOperation();
			Runtime.pendingLevel = name;
			Runtime.pendingOperation = op;
			return op;
		}
		public static AsyncOperation LoadLevelAsync(int index)
		{
			LoadLevel(index);
			AsyncOperation op = new AsyncOperation();
			Runtime.pendingOperation = op;
			return op;
		}
		/// <summary>Quitting ends the host's run; the host reads isQuitting.</summary>
		public static void Quit() { isQuitting = true; }
	}

	public class AsyncOperation : YieldInstruction
	{
		bool done;
		public bool isDone { get { return done; } }
		public float progress { get { return done ? 1f : 0.9f; } }
		internal void Finish() { done = true; }
	}

	public static class Debug
	{
		/// <summary>Every line logged, for a host or a test to read.</summary>
		public static readonly List<string> Lines = new List<string>();
		public static bool echo;
		static void Write(string kind, object m)
		{
			string line = kind + (m == null ? "Null" : m.ToString());
			Lines.Add(line);
			if (Lines.Count > 5000) Lines.RemoveRange(0, 1000);
			if (echo) Console.Error.WriteLine(line);
		}
		public static void Log(object message) { Write("", message); }
		/// <summary>
		/// The context object is dropped; Unity uses it to point at the object in the editor.
		/// </summary>
		public static void Log(object message, Object context) { Write("", message); }
		public static void LogError(object message) { Write("Error: ", message); }
		public static void LogException(Exception ex) { Write("Exception: ", ex); }
	}

	/// <summary>Saved as XML in the user's application-data folder (ApplicationData/unity3d/prefs.xml).</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, object> values;
		public static string FilePath
		{
			get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.Create), "unity3d", "prefs.xml"); }
		}
		static Dictionary<string, object> Values
		{
			get
			{
				if (values != null) return values;
				values = new Dictionary<string, object>();
				if (!File.Exists(FilePath)) return values;
				foreach (XElement e in XDocument.Load(FilePath).Root.Elements("pref"))
				{
					string v = (string)e.Attribute("value");
					string type = (string)e.Attribute("type");
					object o = type == "int" ? (object)int.Parse(v, CultureInfo.InvariantCulture)
						: type == "float" ? (object)float.Parse(v, CultureInfo.InvariantCulture) : v;
					values[(string)e.Attribute("key")] = o;
				}
				return values;
			}
		}
		internal static void Forget() { values = null; }
		public static void Save()
		{
			Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
			XElement root = new XElement("prefs");
			foreach (KeyValuePair<string, object> p in Values)
				root.Add(new XElement("pref", new XAttribute("key", p.Key),
					new XAttribute("type", p.Value is int ? "int" : p.Value is float ? "float" : "string"),
					new XAttribute("value", Convert.ToString(p.Value, CultureInfo.InvariantCulture))));
			new XDocument(root).Save(FilePath);
		}
		/// <summary>
		/// Every set writes the whole file at once, unlike Unity, which keeps changes in memory
		/// until Save or quitting.
		/// </summary>
		static void Set(string key, object v) { Values[key] = v; Save(); }
		public static void SetInt(string key, int v) { Set(key, v); }
		public static void SetFloat(string key, float v) { Set(key, v); }
		public static void SetString(string key, string v) { Set(key, v ?? ""); }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int def) { object o; return Values.TryGetValue(key, out o) && o is int ? (int)o : def; }
		public static float GetFloat(string key) { return GetFloat(key, 0f); }
		public static float GetFloat(string key, float def) { object o; return Values.TryGetValue(key, out o) && o is float ? (float)o : def; }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string def) { object o; return Values.TryGetValue(key, out o) && o is string ? (string)o : def; }
		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		public static void DeleteKey(string key) { if (Values.Remove(key)) Save(); }
	}

	/// <summary>
	/// Loads blank assets: a file under the Resources folder of the working directory (or of the
	/// program's folder) gives an empty asset of the asked type named after the file. The same path
	/// gives the same object each time; a path with no file gives null.
	/// </summary>
	public static class Resources
	{
		static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();
		internal static string Root
		{
			get
			{
				string here = Path.Combine(Directory.GetCurrentDirectory(), "Resources");
				return Directory.Exists(here) ? here : Path.Combine(AppContext.BaseDirectory, "Resources");
			}
		}
		static string FileFor(string path)
		{
			string dir = Path.Combine(Root, Path.GetDirectoryName(path) ?? "");
			if (!Directory.Exists(dir)) return null;
			string name = Path.GetFileName(path);
			return Directory.GetFiles(dir).FirstOrDefault(f => Path.GetFileNameWithoutExtension(f) == name);
		}
		static Type TypeOf(string file)
		{
			switch (Path.GetExtension(file).ToLowerInvariant())
			{
				case ".prefab": return typeof(GameObject);
				case ".wav": case ".ogg": case ".mp3": return typeof(AudioClip);
				case ".ttf": case ".otf": return typeof(Font);
				case ".txt": case ".xml": case ".bytes": return typeof(TextAsset);
				case ".mat": return typeof(Material);
				case ".ogv": return typeof(MovieTexture);
				default: return typeof(Texture2D);
			}
		}
		static Object Make(string file, Type asked)
		{
			string name = Path.GetFileNameWithoutExtension(file);
			Type stored = TypeOf(file);
			if (asked == null || asked == typeof(Object)) asked = stored;
			Object o;
			if (asked == typeof(GameObject))
			{
				// A prefab file names its components, one type a line (e.g. UnityEngine.AudioSource).
				GameObject g = new GameObject(name, true);
				foreach (string line in File.ReadAllLines(file))
				{
					Type c = line.Trim() == "" ? null : Runtime.FindType(line.Trim());
					if (c != null) g.Add(c);
				}
				o = g;
			}
			else if (asked == typeof(Sprite)) { Texture2D t = new Texture2D(100, 100); t.name = name; o = Sprite.Create(t, new Rect(0, 0, 100, 100), new Vector2(0.5f, 0.5f)); }
			else if (asked == typeof(TextAsset)) o = new TextAsset(File.ReadAllText(file));
			else if (typeof(Object).IsAssignableFrom(asked) && !asked.IsAbstract && !typeof(Component).IsAssignableFrom(asked))
				o = (Object)Activator.CreateInstance(asked, true);
			else return null;
			o.name = name;
			return o;
		}
		public static Object Load(string path) { return Load(path, null); }
		public static Object Load(string path, Type type)
		{
			string file = FileFor(path);
			if (file == null) return null;
			string key = path + "|" + (type == null ? TypeOf(file).Name : type.Name);
			Object o;
			// The object is built for the asked type whatever the file holds, so a picture asked
			// for as an AudioClip gives a blank AudioClip, where Unity gives null.
			if (!cache.TryGetValue(key, out o) || o == null) cache[key] = o = Make(file, type);
			return o;
		}
		public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }
		public static Object[] LoadAll(string folder) { return LoadAll(folder, typeof(Object)); }
		public static Object[] LoadAll(string folder, Type type)
		{
			string dir = Path.Combine(Root, folder);
			if (!Directory.Exists(dir)) return (Object[])Array.CreateInstance(type, 0);
			List<Object> found = new List<Object>();
			foreach (string f in Directory.GetFiles(dir).OrderBy(f => f, StringComparer.Ordinal))
			{
				Object o = Load(folder + "/" + Path.GetFileNameWithoutExtension(f), type == typeof(Object) ? null : type);
				if (o != null && type.IsInstanceOfType(o)) found.Add(o);
			}
			Array arr = Array.CreateInstance(type, found.Count);
			for (int i = 0; i < found.Count; i++) arr.SetValue(found[i], i);
			return (Object[])arr;
		}
		public static T[] LoadAll<T>(string folder) where T : Object { return (T[])LoadAll(folder, typeof(T)); }
	}

	public class TextAsset : Object
	{
		public string text { get; private set; }
		public TextAsset() { text = ""; }
		public TextAsset(string text) { this.text = text; }
	}
}
