// Stand-in for the Unity engine (not Unity's code): the built-in components and assets the scripts
// use. Nothing is drawn or simulated; each holds its values, and the timed ones (Animator states,
// sounds, movies) run for a fixed length of game time.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Material : Object
	{
		public Shader shader;
		public Color color = Color.white;
		public Texture mainTexture;
		readonly Dictionary<string, object> props = new Dictionary<string, object>();
		public Material() { }
		public Material(Shader shader) { this.shader = shader; }
		public Material(Material source) { shader = source.shader; color = source.color; mainTexture = source.mainTexture; }
		public void SetColor(string prop, Color c) { if (prop == "_Color") color = c; props[prop] = c; }
		public void SetTexture(string prop, Texture t) { if (prop == "_MainTex") mainTexture = t; props[prop] = t; }
		public void SetFloat(string prop, float f) { props[prop] = f; }
		public float GetFloat(string prop) { object o; return props.TryGetValue(prop, out o) ? (float)o : 0f; }
	}

	public class Shader : Object
	{
		public static Shader Find(string name) { Shader s = new Shader(); s.name = name; return s; }
	}

	public class Texture : Object
	{
		public virtual int width { get; set; }
		public virtual int height { get; set; }
	}

	public class Texture2D : Texture
	{
		public Texture2D() { width = 1; height = 1; }
		public Texture2D(int w, int h) { width = w; height = h; }
		/// <summary>Takes any bytes: the pictures are not decoded.</summary>
		public bool LoadImage(byte[] data) { return data != null; }
		/// <summary>
		/// Empty here; in Unity, Apply uploads the texture's pixel changes to the graphics card.
		/// </summary>
		public void Apply() { }
	}

	public class Sprite : Object
	{
		public Texture2D texture { get; private set; }
		public Rect rect { get; private set; }
		/// <summary>
		/// The pivot argument is ignored here, while in Unity it sets the sprite's origin.
		/// </summary>
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
		{
			Sprite s = new Sprite();
			s.texture = texture; s.rect = rect;
			if (texture != null) s.name = texture.name;
			return s;
		}
	}

	public class Font : Object { }

	public class AudioClip : Object
	{
		public float length = 1f;
	}

	/// <summary>A movie plays for its duration (2 s unless set) of game time.</summary>
	public class MovieTexture : Texture
	{
		public float duration = 2f;
		public bool loop;
		public AudioClip audioClip = new AudioClip();
		float elapsed, lastTime;
		bool playing;
		public bool isReadyToPlay { get { return true; } }
		public bool isPlaying { get { Advance(); return playing; } }
		void Advance()
		{
			if (playing)
			{
				elapsed += Time.time - lastTime;
				if (elapsed >= duration) { if (loop) elapsed %= duration; else { playing = false; elapsed = 0; } }
			}
			lastTime = Time.time;
		}
		public void Play() { Advance(); playing = true; }
		public void Pause() { Advance(); playing = false; }
		public void Stop() { Advance(); playing = false; elapsed = 0; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		Material mat;
		public int sortingOrder;
		public Material material { get { return mat ?? (mat = new Material()); } set { mat = value; } }
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class MeshRenderer : Renderer { }

	public class LineRenderer : Renderer
	{
		public readonly List<Vector3> positions = new List<Vector3>();
		public float startWidth, endWidth;
		public void SetVertexCount(int n)
		{
			while (positions.Count < n) positions.Add(Vector3.zero);
			if (positions.Count > n) positions.RemoveRange(n, positions.Count - n);
		}
		public void SetPosition(int i, Vector3 p) { positions[i] = p; }
		public void SetWidth(float start, float end) { startWidth = start; endWidth = end; }
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}
	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
		public Vector3 center;
	}

	/// <summary>A box around the object's position: size times its scale, or the sprite's size.</summary>
	public class Collider2D : Behaviour
	{
		internal virtual Vector2 Size
		{
			get
			{
				SpriteRenderer sr = GetComponent<SpriteRenderer>();
				if (sr != null && sr.sprite != null) return new Vector2(sr.sprite.rect.width / 100f, sr.sprite.rect.height / 100f);
				return Vector2.one;
			}
		}
		internal virtual Vector2 Offset { get { return Vector2.zero; } }
		/// <summary>
		/// Tests the axis-aligned box from Size and Offset for every collider kind and ignores
		/// rotation, while Unity tests the collider's real shape, such as a polygon.
		/// </summary>
		public bool OverlapPoint(Vector2 p)
		{
			Vector3 s = transform.lossyScale;
			Vector2 size = Size;
			Vector3 c = transform.position + new Vector3(Offset.x * s.x, Offset.y * s.y, 0);
			float hw = Mathf.Abs(size.x * s.x) / 2, hh = Mathf.Abs(size.y * s.y) / 2;
			return p.x >= c.x - hw && p.x <= c.x + hw && p.y >= c.y - hh && p.y <= c.y + hh;
		}
	}
	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = Vector2.one;
		public Vector2 center;
		public Vector2 offset { get { return center; } set { center = value; } }
		internal override Vector2 Size { get { return size; } }
		internal override Vector2 Offset { get { return center; } }
	}
	public class PolygonCollider2D : Collider2D { }

	public class Rigidbody : Component { }
	public class Joint : Component { public Rigidbody connectedBody; }
	public class HingeJoint : Joint { }

	public class Camera : Behaviour
	{
		public float orthographicSize = 3.84f;
		public int cullingMask = -1;
		public float depth;
		/// <summary>The enabled camera tagged MainCamera, else the first enabled camera.</summary>
		public static Camera main
		{
			get
			{
				// When no enabled camera is tagged MainCamera, this stub falls back to the first
				// enabled one, unlike Unity, which gives null.
				Camera first = null;
				foreach (Camera c in FindObjectsOfType<Camera>())
				{
					if (!c.enabled) continue;
					if (c.tag == "MainCamera") return c;
					if (first == null) first = c;
				}
				return first;
			}
		}
		float UnitsPerPixel { get { return orthographicSize * 2f / Screen.height; } }
		/// <summary>
		/// Treats the camera as orthographic and unrotated whatever its settings, while Unity also
		/// handles rotation and perspective cameras.
		/// </summary>
		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x - Screen.width / 2f) * UnitsPerPixel, c.y + (p.y - Screen.height / 2f) * UnitsPerPixel, c.z + p.z);
		}
		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3((p.x - c.x) / UnitsPerPixel + Screen.width / 2f, (p.y - c.y) / UnitsPerPixel + Screen.height / 2f, p.z - c.z);
		}
	}

	public struct AnimatorStateInfo
	{
		internal string state;
		internal float time;
		public bool IsName(string name) { return state != null && state == name; }
		public float normalizedTime { get { return time; } }
		public float length { get { return Animator.StateLength; } }
	}

	/// <summary>
	/// Play(state) enters the state; it ends after StateLength seconds of game time (times speed),
	/// after which IsName(state) is false and normalizedTime has passed 1.
	/// </summary>
	public class Animator : Behaviour
	{
		public static float StateLength = 1f;
		public float speed = 1f;
		string state, last;
		float elapsed, lastTime;
		readonly Dictionary<string, float> floats = new Dictionary<string, float>();
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		void Advance()
		{
			if (enabled && gameObject.activeInHierarchy) elapsed += (Time.time - lastTime) * speed;
			lastTime = Time.time;
			if (state != null && elapsed >= StateLength) state = null;
		}
		public void Play(string name) { Play(name, -1, 0f); }
		public void Play(string name, int layer) { Play(name, layer, 0f); }
		public void Play(string name, int layer, float normalizedTime)
		{
			Advance();
			state = last = name;
			elapsed = normalizedTime * StateLength;
			Advance();
		}
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer)
		{
			Advance();
			AnimatorStateInfo info = new AnimatorStateInfo();
			info.state = state;
			info.time = last == null ? 0f : elapsed / StateLength;
			return info;
		}
		public void SetFloat(string name, float v) { floats[name] = v; }
		public float GetFloat(string name) { float v; return floats.TryGetValue(name, out v) ? v : 0f; }
	}

	public static class AudioListener
	{
		static bool paused;
		public static float volume = 1f;
		public static bool pause
		{
			get { return paused; }
			set
			{
				if (paused == value) return;
				foreach (AudioSource s in Object.FindObjectsOfType<AudioSource>()) s.Advance();
				paused = value;
			}
		}
	}

	/// <summary>A sound plays for its clip's length (1 s unless set) of game time.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public bool loop, playOnAwake = true, ignoreListenerPause;
		bool playing, paused;
		float elapsed, lastTime;
		internal void Advance()
		{
			if (playing && !paused && !(AudioListener.pause && !ignoreListenerPause))
			{
				elapsed += Time.time - lastTime;
				float len = clip != null ? clip.length : 0f;
				if (elapsed >= len) { if (loop && len > 0) elapsed %= len; else { playing = false; elapsed = 0; } }
			}
			lastTime = Time.time;
		}
		public bool isPlaying { get { Advance(); return playing && !paused; } }
		public float time { get { Advance(); return elapsed; } set { elapsed = value; } }
		public void Play() { Advance(); playing = clip != null; paused = false; elapsed = 0; }
		public void Stop() { Advance(); playing = false; paused = false; elapsed = 0; }
		public void Pause() { Advance(); paused = true; }
		public void UnPause() { Advance(); paused = false; }
	}

	public class ParticleSystem : Component
	{
		public bool enableEmission = true;
		public Color startColor = Color.white;
		public bool loop = true;
		bool playing = true;
		public bool isPlaying { get { return playing; } }
		public void Play() { playing = true; }
		public void Pause() { playing = false; }
		public void Stop() { playing = false; }
		/// <summary>
		/// Empty here; in Unity, Clear removes the live particles.
		/// </summary>
		public void Clear() { }
		/// <summary>
		/// Follows playing only, unlike Unity, where IsAlive stays true after Stop while emitted
		/// particles are still alive.
		/// </summary>
		public bool IsAlive() { return playing; }
	}

	public class TextMesh : Component
	{
		public string text = "";
		public Color color = Color.white;
		public Font font;
		public int fontSize;
	}

	public class GUIElement : Behaviour
	{
	}

	public class GUIText : GUIElement
	{
		public string text = "";
		public Color color = Color.white;
		public Font font;
		public int fontSize;
		public Material material = new Material();
	}
}
