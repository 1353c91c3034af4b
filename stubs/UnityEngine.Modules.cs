// A stand-in for the rest of the Unity engine's UnityEngine namespace: math values, time, input,
// screen and application, logging, resources and asset bundles, the animator, 2D physics, audio
// and the attributes the game's scripts use. Unity is an engine that is not available here, so
// these keep what is asked of them and answer as shared/DESIGN.md describes (no rendering, no
// sound output, animations take no time).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using UnityEngine.U2D;

namespace UnityEngine
{
	// ================= values =================
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0f);
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public Vector3(float x, float y) { this.x = x; this.y = y; z = 0f; }
		public static Vector3 zero => new Vector3(0f, 0f, 0f);
		public static Vector3 one => new Vector3(1f, 1f, 1f);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 Scale(Vector3 a, Vector3 b) => new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public Color(float r, float g, float b) : this(r, g, b, 1f) { }
		public static Color white => new Color(1f, 1f, 1f, 1f);
	}

	public struct Mathf
	{
		public const float PI = (float)Math.PI;
		public static float Abs(float f) => Math.Abs(f);
		public static float Sign(float f) => f >= 0f ? 1f : -1f;
		public static float Pow(float f, float p) => (float)Math.Pow(f, p);
		public static float Sin(float f) => (float)Math.Sin(f);
		public static float Cos(float f) => (float)Math.Cos(f);
		public static float Atan2(float y, float x) => (float)Math.Atan2(y, x);
	}

	/// <summary>Seeded the same way on start and on Host.Reset, so runs repeat.</summary>
	public static class Random
	{
		static System.Random rng = new System.Random(1);
		internal static void Clear() => rng = new System.Random(1);
		/// <summary>min inclusive, max exclusive (max when max &lt;= min).</summary>
		public static int Range(int min, int max) => max <= min ? min : rng.Next(min, max);
	}

	/// <summary>Fixed 1/60 s frames: time advances by deltaTime each Host.Step.</summary>
	public static class Time
	{
		public static float deltaTime => 1f / 60f;
		public static float time => Host.FrameCount / 60f;
		public static float realtimeSinceStartup => time;
	}

	// ================= input =================
	public enum KeyCode
	{
		None, Backspace, Tab, Return, Escape, Space,
		Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
		A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
		Keypad0, Keypad1, Keypad2, Keypad3, Keypad4, Keypad5, Keypad6, Keypad7, Keypad8, Keypad9, KeypadEnter,
		UpArrow, DownArrow, RightArrow, LeftArrow,
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase { get; }
		public Vector2 position { get; }
		public Vector2 deltaPosition { get; }
	}

	/// <summary>Fed by Host.PressKeys / Click / Wheel one frame at a time. There are no touches.</summary>
	public static class Input
	{
		static HashSet<KeyCode> keys = new HashSet<KeyCode>(), prevKeys = new HashSet<KeyCode>();
		static HashSet<int> buttons = new HashSet<int>(), prevButtons = new HashSet<int>();
		internal static HashSet<KeyCode> pendKeys = new HashSet<KeyCode>();
		internal static HashSet<int> pendButtons = new HashSet<int>();
		internal static Vector3 pendPos;
		internal static bool hasPendPos;
		internal static float pendWheel;
		static Vector3 pos;
		static float wheel;

		public static bool GetKey(KeyCode k) => keys.Contains(k);
		public static bool GetKeyDown(KeyCode k) => keys.Contains(k) && !prevKeys.Contains(k);
		public static bool GetKeyUp(KeyCode k) => prevKeys.Contains(k) && !keys.Contains(k);
		public static bool GetMouseButton(int b) => buttons.Contains(b);
		public static bool GetMouseButtonDown(int b) => buttons.Contains(b) && !prevButtons.Contains(b);
		public static bool GetMouseButtonUp(int b) => prevButtons.Contains(b) && !buttons.Contains(b);
		public static Vector3 mousePosition => pos;
		public static Vector2 mouseScrollDelta => new Vector2(0f, wheel);
		public static int touchCount => 0;
		public static Touch GetTouch(int index) => throw new ArgumentOutOfRangeException(nameof(index), "There are no touches.");

		internal static void NextFrame()
		{
			prevKeys = keys; keys = pendKeys; pendKeys = new HashSet<KeyCode>();
			prevButtons = buttons; buttons = pendButtons; pendButtons = new HashSet<int>();
			if (hasPendPos) pos = pendPos;
			hasPendPos = false;
			wheel = pendWheel; pendWheel = 0f;
		}
		internal static void Clear()
		{
			keys.Clear(); prevKeys.Clear(); pendKeys.Clear();
			buttons.Clear(); prevButtons.Clear(); pendButtons.Clear();
			pos = pendPos = Vector3.zero; hasPendPos = false; wheel = pendWheel = 0f;
		}
	}

	// ================= screen, application, logging =================
	public static class Screen
	{
		public static int width { get; private set; } = 1280;
		public static int height { get; private set; } = 720;
		public static bool fullScreen { get; set; }
		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width; Screen.height = height; fullScreen = fullscreen;
		}
		internal static void Clear() => SetResolution(1280, 720, false);
	}

	public enum RuntimePlatform { OSXEditor, WindowsPlayer, WindowsEditor, IPhonePlayer, Android }
	public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		public static RuntimePlatform platform => RuntimePlatform.WindowsPlayer;
		public static NetworkReachability internetReachability => NetworkReachability.ReachableViaLocalAreaNetwork;
		public static string streamingAssetsPath => Path.Combine(AppContext.BaseDirectory, "StreamingAssets");
		public static string persistentDataPath => Host.DataPath;
		public static int targetFrameRate { get; set; } = -1;
		/// <summary>Sets Host.Quit; frames stop running.</summary>
		public static void Quit() => Host.Quit = true;
	}

	public static class QualitySettings
	{
		public static int vSyncCount { get; set; } = 1;
	}

	/// <summary>Every message goes to standard output, one line each.</summary>
	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message == null ? "Null" : message.ToString());
		public static void LogWarning(object message) => Log(message);
		public static void LogError(object message) => Log(message);
	}

	// ================= assets =================
	public class TextAsset : Object
	{
		public TextAsset(string text) { this.text = text; }
		public string text { get; }
	}

	public sealed class Sprite : Object { }
	public class Font : Object { }
	public class AudioClip : Object { }

	public enum TextAnchor { MiddleCenter }

	/// <summary>
	/// Reads text assets from Resources/ beside the program. Art (prefabs, atlases, sprites, fonts,
	/// clips) is a blank placeholder named after the path's file name.
	/// </summary>
	public static class Resources
	{
		static string Root => Path.Combine(AppContext.BaseDirectory, "Resources");

		/// <summary>A text file (.xml/.txt/...) as a TextAsset; else a SpriteAtlas placeholder (the only untyped art load).</summary>
		public static Object Load(string path) => (Object)Assets.Text(Root, path) ?? Assets.Placeholder(typeof(SpriteAtlas), "res:" + path);

		public static T Load<T>(string path) where T : Object
		{
			if (typeof(T) == typeof(Object)) return (T)Load(path);
			if (typeof(T) == typeof(TextAsset)) return Assets.Text(Root, path) as T;
			return Assets.Placeholder(typeof(T), "res:" + path) as T;
		}

		public static Object GetBuiltinResource(Type type, string path) => Assets.Placeholder(type, "builtin:" + path);
	}

	/// <summary>Placeholders shared by Resources, AssetBundle and Addressables (one per path and type).</summary>
	internal static class Assets
	{
		static readonly Dictionary<(Type, string), Object> cache = new Dictionary<(Type, string), Object>();
		static readonly string[] textExt = { ".xml", ".txt", ".json", ".csv", ".bytes" };
		internal static void Clear() => cache.Clear();

		internal static TextAsset Text(string root, string path)
		{
			foreach (var ext in textExt)
			{
				string f = Path.Combine(root, path + ext);
				if (File.Exists(f)) return new TextAsset(File.ReadAllText(f)) { name = Path.GetFileName(path) };
			}
			return null;
		}

		/// <summary>The asset type that a file extension stands for (Object: by extension).</summary>
		internal static Type ByExtension(string path)
		{
			switch (Path.GetExtension(path).ToLowerInvariant())
			{
				case ".wav": case ".ogg": case ".mp3": return typeof(AudioClip);
				case ".spriteatlas": case ".spriteatlasv2": return typeof(SpriteAtlas);
				case ".png": case ".jpg": return typeof(Sprite);
				case ".ttf": case ".otf": return typeof(Font);
				case ".xml": case ".txt": case ".json": case ".csv": case ".bytes": return typeof(TextAsset);
				default: return typeof(GameObject);
			}
		}

		/// <summary>key is "kind:path"; the placeholder is named after the path's file name without extension.</summary>
		internal static Object Placeholder(Type t, string key)
		{
			string path = key.Substring(key.IndexOf(':') + 1);
			if (t == typeof(Object)) t = ByExtension(path);
			if (cache.TryGetValue((t, key), out var o) && !Object.IsNull(o)) return o;
			string name = Path.GetFileNameWithoutExtension(path);
			if (t == typeof(GameObject)) o = Host.MakeBlank(name, null, true, true);
			else if (!typeof(Object).IsAssignableFrom(t) || t.IsAbstract || typeof(Component).IsAssignableFrom(t)) return null;
			else
			{
				o = (Object)Activator.CreateInstance(t, true);
				o.name = name;
			}
			cache[(t, key)] = o;
			return o;
		}
	}

	/// <summary>
	/// An asset bundle read as a zip archive of its assets. As in Unity, the same bundle can't be
	/// loaded again until it is unloaded.
	/// </summary>
	public class AssetBundle : Object
	{
		static readonly HashSet<string> loaded = new HashSet<string>();
		readonly Dictionary<string, byte[]> files = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
		string key;

		/// <summary>null when the bytes are not a zip archive, or when the same bundle is loaded.</summary>
		public static AssetBundle LoadFromMemory(byte[] binary)
		{
			string key = Convert.ToBase64String(System.Security.Cryptography.SHA256.HashData(binary));
			if (!loaded.Add(key)) { Debug.LogError("the same AssetBundle is already loaded"); return null; }
			try
			{
				var b = new AssetBundle { key = key };
				using (var zip = new ZipArchive(new MemoryStream(binary), ZipArchiveMode.Read))
					foreach (var e in zip.Entries)
					{
						if (e.FullName.EndsWith("/")) continue;
						using var s = e.Open();
						var ms = new MemoryStream();
						s.CopyTo(ms);
						b.files[e.FullName] = ms.ToArray();
					}
				return b;
			}
			catch (InvalidDataException) { loaded.Remove(key); return null; }
		}

		/// <summary>The bundle may be loaded again; assets already taken from it stay.</summary>
		public void Unload(bool unloadAllLoadedObjects) => loaded.Remove(key);

		public string[] GetAllAssetNames() => new List<string>(files.Keys).ToArray();

		/// <summary>Text files as TextAssets; anything else a placeholder of the kind its extension names.</summary>
		public Object LoadAsset(string name)
		{
			if (!files.TryGetValue(name, out var data)) return null;
			var t = Assets.ByExtension(name);
			if (t == typeof(TextAsset)) return new TextAsset(Encoding.UTF8.GetString(data)) { name = Path.GetFileNameWithoutExtension(name) };
			return Assets.Placeholder(t, "bundle:" + name);
		}
	}

	// ================= animation, canvas group =================
	/// <summary>
	/// Animations take no time: every state tag is reached at once, except while speed is 0, and
	/// except a tag that names a bool parameter ("off" for "b_off"), which holds exactly while that
	/// bool is true. A bool counts as a parameter once set; "b_off" is one even before (false).
	/// </summary>
	public class Animator : Behaviour
	{
		Dictionary<string, bool> bools = new Dictionary<string, bool>();
		Dictionary<string, int> ints = new Dictionary<string, int>();
		List<string> triggers = new List<string>();

		public float speed { get; set; } = 1f;
		public void SetTrigger(string name) => triggers.Add(name);
		public void SetBool(string name, bool value) => bools[name] = value;
		public void SetInteger(string name, int value) => ints[name] = value;
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo(this);

		internal bool HasTag(string tag)
		{
			if (speed == 0f) return false;
			string p = "b_" + tag;
			if (bools.TryGetValue(p, out var v)) return v;
			return tag != "off";
		}
		internal override void AfterClone()
		{
			bools = new Dictionary<string, bool>(bools);
			ints = new Dictionary<string, int>(ints);
			triggers = new List<string>(triggers);
		}
	}

	public struct AnimatorStateInfo
	{
		readonly Animator m_anim;
		internal AnimatorStateInfo(Animator a) { m_anim = a; }
		public bool IsTag(string tag) => m_anim != null && m_anim.HasTag(tag);
	}

	public sealed class CanvasGroup : Behaviour
	{
		public float alpha { get; set; } = 1f;
	}

	// ================= camera, 2D physics =================
	/// <summary>Camera.main maps screen to world 1:1.</summary>
	public class Camera : Behaviour
	{
		internal static Camera m_main;
		public static Camera main
		{
			get
			{
				if (Object.IsNull(m_main))
				{
					var g = new GameObject("Main Camera", true, false);
					m_main = new Camera { m_go = g };
					g.m_comps.Add(m_main);
				}
				return m_main;
			}
		}
		public Vector3 ScreenToWorldPoint(Vector3 position) => position;
	}

	public abstract class Collider2D : Behaviour
	{
		public Vector2 offset { get; set; }
		/// <summary>At the transform's world position (parent chain, with scale; rotation ignored).</summary>
		public abstract bool OverlapPoint(Vector2 point);
		protected Vector2 Center(out Vector3 scale)
		{
			scale = transform.lossyScale;
			var p = transform.position;
			return new Vector2(p.x + offset.x * scale.x, p.y + offset.y * scale.y);
		}
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size { get; set; } = new Vector2(1f, 1f);
		public override bool OverlapPoint(Vector2 point)
		{
			var c = Center(out var s);
			return Math.Abs(point.x - c.x) <= Math.Abs(size.x * s.x) / 2f && Math.Abs(point.y - c.y) <= Math.Abs(size.y * s.y) / 2f;
		}
	}

	public class CircleCollider2D : Collider2D
	{
		public float radius { get; set; } = 0.5f;
		public override bool OverlapPoint(Vector2 point)
		{
			var c = Center(out var s);
			float r = radius * Math.Max(Math.Abs(s.x), Math.Abs(s.y));
			float dx = point.x - c.x, dy = point.y - c.y;
			return dx * dx + dy * dy <= r * r;
		}
	}

	public static class Physics2D
	{
		/// <summary>Enabled colliders of live, active scene objects that hold the point (creation order).</summary>
		public static Collider2D[] OverlapPointAll(Vector2 point)
		{
			var hits = new List<Collider2D>();
			foreach (var g in Host.live.ToArray())
			{
				if (g.m_destroyed || !g.activeInHierarchy) continue;
				foreach (var c in g.m_comps)
					if (c is Collider2D col && !col.m_destroyed && col.enabled && col.OverlapPoint(point)) hits.Add(col);
			}
			return hits.ToArray();
		}
	}

	// ================= audio (a device: keeps what was asked) =================
	public class AudioSource : Behaviour
	{
		bool paused;
		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1f;
		public bool loop { get; set; }
		/// <summary>True from Play (or UnPause) until Pause; clips have no length here.</summary>
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = clip != null; paused = false; }
		public void Pause() { if (isPlaying) { isPlaying = false; paused = true; } }
		public void UnPause() { if (paused) { isPlaying = true; paused = false; } }
		/// <summary>Every clip PlayOneShot was asked for, in order.</summary>
		public readonly List<AudioClip> oneShots = new List<AudioClip>();
		public void PlayOneShot(AudioClip clip, float volumeScale = 1f) { oneShots.Add(clip); }
	}

	// ================= attributes =================
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute { }

	[AttributeUsage(AttributeTargets.Field, Inherited = true, AllowMultiple = false)]
	public abstract class PropertyAttribute : Attribute { }

	public class HeaderAttribute : PropertyAttribute
	{
		public HeaderAttribute(string header) { }
	}

	public enum RuntimeInitializeLoadType { BeforeSceneLoad }

	/// <summary>The start program finds and calls these methods before the first scene.</summary>
	[AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
	public class RuntimeInitializeOnLoadMethodAttribute : Attribute
	{
		public RuntimeInitializeOnLoadMethodAttribute(RuntimeInitializeLoadType loadType) { }
	}
}
