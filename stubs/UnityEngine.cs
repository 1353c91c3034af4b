// A stand-in for the Unity engine's core (UnityEngine, UnityEngine.SceneManagement,
// UnityEngine.Events, UnityEngine.Assertions): objects, components, transforms, the frame loop,
// scenes, and the Host class that runs frames for the start program and the tests.
// Unity is an engine that is not available here, so this small library does the part of it that
// the game's scripts rely on (see shared/DESIGN.md, "What the stand-ins must do").
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.U2D;
using UnityEngine.UI;

namespace UnityEngine
{
	/// <summary>Base of every engine object. A destroyed object compares equal to null.</summary>
	public class Object
	{
		static int nextId;
		internal int m_id = ++nextId;
		internal bool m_destroyed;
		string m_name = "";

		public virtual string name { get => m_name; set => m_name = value; }
		public int GetInstanceID() => m_id;
		public override string ToString() => m_destroyed ? "null" : name + " (" + GetType().FullName + ")";

		internal static bool IsNull(Object o) => ReferenceEquals(o, null) || o.m_destroyed;
		public static bool operator ==(Object a, Object b)
		{
			bool an = IsNull(a), bn = IsNull(b);
			if (an || bn) return an && bn;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object o) => o is Object x ? this == x : (o == null && IsNull(this));
		public override int GetHashCode() => m_id;

		/// <summary>Destroyed at the end of the current frame (or of the next frame when called between frames).</summary>
		public static void Destroy(Object obj) => Host.Destroy(obj, false);
		public static void DestroyImmediate(Object obj) => Host.Destroy(obj, true);
		/// <summary>Keeps the root of the object's tree across scene loads.</summary>
		public static void DontDestroyOnLoad(Object target)
		{
			GameObject g = target as GameObject ?? (target as Component)?.m_go;
			if (IsNull(g)) return;
			while (g.m_tr.m_parent != null) g = g.m_tr.m_parent.m_go;
			g.m_keep = true;
		}
		/// <summary>Deep copy of a GameObject tree (or of the tree holding a component).</summary>
		public static T Instantiate<T>(T original) where T : Object
		{
			if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			return (T)Host.Clone(original);
		}
		/// <summary>The first component of that type on a live object active in the scene, or null.</summary>
		public static Object FindObjectOfType(Type type)
		{
			foreach (var g in Host.live)
			{
				if (g.m_destroyed || !g.activeInHierarchy) continue;
				foreach (var c in g.m_comps)
					if (!c.m_destroyed && type.IsInstanceOfType(c)) return c;
			}
			return null;
		}

		internal Object CloneRaw()
		{
			var o = (Object)MemberwiseClone();
			o.m_id = ++nextId;
			o.m_destroyed = false;
			return o;
		}
	}

	public class Component : Object
	{
		internal GameObject m_go;
		public GameObject gameObject => m_go;
		public Transform transform => m_go?.m_tr;
		public override string name { get => m_go?.name; set { if (m_go != null) m_go.name = value; } }
		public T GetComponent<T>() => m_go.GetComponent<T>();
		/// <summary>Called on a shallow copy made by Instantiate, to unshare mutable state.</summary>
		internal virtual void AfterClone() { }
	}

	public class Behaviour : Component
	{
		bool m_enabled = true;
		public bool enabled { get => m_enabled; set => m_enabled = value; }
	}

	/// <summary>
	/// Script base. Messages called by name (any access level, base classes too): Awake (inside
	/// AddComponent, or when first activated), Start (before the first Update), Update.
	/// </summary>
	public class MonoBehaviour : Behaviour
	{
		internal bool m_awoken, m_started;
		/// <summary>Runs the routine at once up to its first yield, then once a frame after Update.</summary>
		public Coroutine StartCoroutine(IEnumerator routine) => Host.StartCoroutine(this, routine);
	}

	/// <summary>What a coroutine yields to wait on something (AsyncOperation, handles).</summary>
	internal interface IHostWait { bool HostDone { get; } }

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal IHostWait wait;
		internal bool done;
		internal int skipFrame = -1;
	}

	public class AsyncOperation : IHostWait
	{
		public bool isDone { get; private set; }
		bool IHostWait.HostDone => isDone;
		internal void Finish() => isDone = true;
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> m_comps = new List<Component>();
		internal Transform m_tr;
		internal bool m_active = true;
		/// <summary>An asset (prefab): in no scene, never found, never updated.</summary>
		internal bool m_asset;
		/// <summary>Root kept across scene loads (DontDestroyOnLoad).</summary>
		internal bool m_keep;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, false, false) { }
		internal GameObject(string name, bool asset, bool rect)
		{
			this.name = name;
			m_asset = asset;
			m_tr = rect ? new RectTransform() : new Transform();
			m_tr.m_go = this;
			m_comps.Add(m_tr);
			if (!asset) Host.live.Add(this);
		}

		public Transform transform => m_tr;
		public GameObject gameObject => this;
		public bool activeSelf => m_active;
		public bool activeInHierarchy => !m_asset && m_active && (m_tr.m_parent == null || m_tr.m_parent.m_go.activeInHierarchy);

		public void SetActive(bool value)
		{
			if (m_active == value) return;
			bool before = activeInHierarchy;
			m_active = value;
			if (!before && activeInHierarchy) Host.Activated(this);
		}

		public T AddComponent<T>() where T : Component => (T)Host.AddComponent(this, typeof(T));

		public T GetComponent<T>()
		{
			foreach (var c in m_comps)
				if (!c.m_destroyed && c is T t) return t;
			return default;
		}

		/// <summary>Components of this object and all below it, this object first (depth first).</summary>
		public T[] GetComponentsInChildren<T>(bool includeInactive = false)
		{
			var list = new List<T>();
			Collect(this, includeInactive, list);
			return list.ToArray();
		}
		static void Collect<T>(GameObject g, bool inc, List<T> list)
		{
			if (!inc && !g.activeInHierarchy) return;
			foreach (var c in g.m_comps)
				if (!c.m_destroyed && c is T t) list.Add(t);
			foreach (var ch in g.m_tr.m_children.ToArray()) Collect(ch.m_go, inc, list);
		}

		/// <summary>
		/// The active object of that name in the scene. When no object of that name exists at all, a
		/// blank scene object is made at the scene root (Host: blank objects) and returned.
		/// </summary>
		public static GameObject Find(string name) => Host.FindInScene(name);
	}

	public class Transform : Component
	{
		internal Transform m_parent;
		internal readonly List<Transform> m_children = new List<Transform>();
		Vector3 m_pos, m_scale = Vector3.one, m_euler;

		public Vector3 localPosition { get => m_pos; set => m_pos = value; }
		public Vector3 localScale { get => m_scale; set => m_scale = value; }
		/// <summary>Kept in 0..360 per axis, like Unity reports them.</summary>
		public Vector3 localEulerAngles { get => m_euler; set => m_euler = new Vector3(Deg(value.x), Deg(value.y), Deg(value.z)); }
		public Transform parent => m_parent;

		// World values follow the parent chain with scale; rotation is not applied to positions.
		public Vector3 lossyScale => m_parent == null ? m_scale : Vector3.Scale(m_parent.lossyScale, m_scale);
		public Vector3 position
		{
			get => m_parent == null ? m_pos : m_parent.position + Vector3.Scale(m_parent.lossyScale, m_pos);
			set => m_pos = m_parent == null ? value : Div(value - m_parent.position, m_parent.lossyScale, m_pos);
		}

		/// <summary>Keeps the world position and scale, as Unity's one-argument SetParent does.</summary>
		public void SetParent(Transform p) => SetParent(p, true);
		public void SetParent(Transform p, bool worldPositionStays)
		{
			for (var t = p; t != null; t = t.m_parent) if (t == (object)this) return;
			Vector3 wp = position, ws = lossyScale;
			m_parent?.m_children.Remove(this);
			m_parent = p;
			p?.m_children.Add(this);
			if (!worldPositionStays) return;
			position = wp;
			m_scale = p == null ? ws : Div(ws, p.lossyScale, m_scale);
		}

		/// <summary>
		/// A child of that name (or a path a/b): a direct child first, then any object below. When
		/// none stands in this subtree, a blank object is made as a direct child and returned.
		/// </summary>
		public Transform Find(string n) => Host.FindBelow(this, n);

		internal virtual void CopyFrom(Transform s) { m_pos = s.m_pos; m_scale = s.m_scale; m_euler = s.m_euler; }

		static float Deg(float a) { a %= 360f; return a < 0 ? a + 360f : a; }
		static Vector3 Div(Vector3 a, Vector3 b, Vector3 keep) => new Vector3(
			b.x == 0 ? keep.x : a.x / b.x, b.y == 0 ? keep.y : a.y / b.y, b.z == 0 ? keep.z : a.z / b.z);
	}

	public class RectTransform : Transform
	{
		public Vector2 sizeDelta { get; set; } = new Vector2(100f, 100f);
		public Vector2 pivot { get; set; } = new Vector2(0.5f, 0.5f);
		internal override void CopyFrom(Transform s)
		{
			base.CopyFrom(s);
			if (s is RectTransform r) { sizeDelta = r.sizeDelta; pivot = r.pivot; }
		}
	}

	/// <summary>
	/// Drives the stand-in engine: the start program and the tests call it (this is not Unity API).
	/// </summary>
	public static class Host
	{
		/// <summary>Names of the variant child that every blank scene object carries (e.g. the language).</summary>
		public static List<string> Variants { get; } = new List<string>();
		/// <summary>Exceptions thrown by game code inside engine calls (also printed, as Unity logs them).</summary>
		public static List<Exception> Exceptions { get; } = new List<Exception>();
		/// <summary>True once Application.Quit was called; Step then does nothing.</summary>
		public static bool Quit { get; internal set; }
		public static int FrameCount { get; private set; }

		static string dataPath;
		/// <summary>Application.persistentDataPath. Default: $GAME_DATA_DIR, else "save" beside the program.</summary>
		public static string DataPath
		{
			get
			{
				string p = dataPath;
				if (string.IsNullOrEmpty(p)) p = Environment.GetEnvironmentVariable("GAME_DATA_DIR");
				if (string.IsNullOrEmpty(p)) p = Path.Combine(AppContext.BaseDirectory, "save");
				Directory.CreateDirectory(p);
				return p;
			}
			set => dataPath = value;
		}

		internal static readonly List<GameObject> live = new List<GameObject>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static List<Object> destroyQueue = new List<Object>();
		static List<Action> later = new List<Action>();
		static readonly List<(string name, LoadSceneMode mode, AsyncOperation op)> sceneQueue = new List<(string, LoadSceneMode, AsyncOperation)>();
		static bool inFrame;

		// ---- input ----
		/// <summary>These keys are held during the next frame only.</summary>
		public static void PressKeys(params KeyCode[] keys) { foreach (var k in keys) Input.pendKeys.Add(k); }
		/// <summary>Left mouse button down at that screen point for the next frame, up the frame after.</summary>
		public static void Click(float x, float y)
		{
			Input.pendButtons.Add(0);
			Input.pendPos = new Vector3(x, y, 0f);
			Input.hasPendPos = true;
		}
		/// <summary>Input.mouseScrollDelta.y for the next frame.</summary>
		public static void Wheel(float delta) => Input.pendWheel += delta;

		// ---- frames ----
		public static void Step(int frames) { for (int i = 0; i < frames && !Quit; i++) Step(); }

		/// <summary>
		/// One frame: input edges, due async completions, Start then Update of every live behaviour,
		/// coroutines, then end-of-frame destroys and pending scene loads.
		/// </summary>
		public static void Step()
		{
			if (Quit) return;
			inFrame = true;
			try
			{
				FrameCount++;
				Input.NextFrame();
				var due = later; later = new List<Action>();
				foreach (var a in due) Guard(a);

				behaviours.RemoveAll(b => b.m_destroyed);
				var snap = behaviours.ToArray();
				foreach (var b in snap)
				{
					if (!Runs(b) || b.m_started) continue;
					if (!b.m_awoken) Awake(b);
					if (!Runs(b) || b.m_started) continue;
					b.m_started = true;
					Send(b, "Start");
				}
				// Update goes to the behaviours that run as the pass begins; one enabled during it waits a frame.
				var updating = Array.FindAll(snap, b => b.m_started && Runs(b));
				foreach (var b in updating) if (Runs(b)) Send(b, "Update");
				foreach (var co in coroutines.ToArray())
				{
					if (co.done) continue;
					if (Object.IsNull(co.owner) || !co.owner.m_go.activeInHierarchy) { co.done = true; continue; }
					if (co.skipFrame != FrameCount) Advance(co);
				}
				coroutines.RemoveAll(c => c.done);
				EndOfFrame();
			}
			finally { inFrame = false; }
		}

		static bool Runs(MonoBehaviour b) => !b.m_destroyed && b.enabled && b.m_go.activeInHierarchy;

		static void EndOfFrame()
		{
			for (int guard = 0; guard < 1000; guard++)
			{
				if (destroyQueue.Count > 0)
				{
					var q = destroyQueue; destroyQueue = new List<Object>();
					foreach (var o in q) DestroyNow(o);
				}
				else if (sceneQueue.Count > 0)
				{
					var s = sceneQueue[0]; sceneQueue.RemoveAt(0);
					ApplyScene(s.name, s.mode, s.op);
				}
				else break;
			}
		}

		/// <summary>For tests: destroys every object, and clears input, time, queues, scene listeners, Variants.</summary>
		public static void Reset()
		{
			foreach (var g in live.ToArray()) MarkDead(g);
			live.Clear(); behaviours.Clear(); coroutines.Clear(); destroyQueue.Clear(); later.Clear(); sceneQueue.Clear();
			Assets.Clear(); Input.Clear(); Screen.Clear(); Random.Clear(); Camera.m_main = null;
			SceneManager.Clear();
			FrameCount = 0; Quit = false; inFrame = false;
			Variants.Clear(); Exceptions.Clear();
		}

		// ---- errors ----
		internal static void Guard(Action a) { try { a(); } catch (Exception e) { Report(e); } }
		internal static void Report(Exception e)
		{
			while (e is TargetInvocationException t && t.InnerException != null) e = t.InnerException;
			Exceptions.Add(e);
			Console.WriteLine(e.ToString());
		}

		// ---- messages ----
		static readonly Dictionary<(Type, string), MethodInfo> msgCache = new Dictionary<(Type, string), MethodInfo>();
		static MethodInfo Msg(Type t, string name)
		{
			if (msgCache.TryGetValue((t, name), out var m)) return m;
			for (var k = t; m == null && k != null && k != typeof(MonoBehaviour); k = k.BaseType)
				m = k.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
			msgCache[(t, name)] = m;
			return m;
		}
		static void Send(MonoBehaviour b, string name)
		{
			var m = Msg(b.GetType(), name);
			if (m == null) return;
			try { m.Invoke(b, null); }
			catch (Exception e) { Report(e); }
		}
		static void Awake(MonoBehaviour b)
		{
			b.m_awoken = true;
			Send(b, "Awake");
		}
		/// <summary>Objects under g (g first) whose activeInHierarchy follows g's.</summary>
		static List<GameObject> ActiveTree(GameObject g, List<GameObject> list = null)
		{
			list ??= new List<GameObject>();
			list.Add(g);
			foreach (var c in g.m_tr.m_children.ToArray()) if (c.m_go.m_active) ActiveTree(c.m_go, list);
			return list;
		}
		/// <summary>Awakes the behaviours not yet awoken under g, which has just become active.</summary>
		internal static void Activated(GameObject g)
		{
			foreach (var n in ActiveTree(g))
				foreach (var c in n.m_comps.ToArray())
					if (c is MonoBehaviour b && !b.m_destroyed && !b.m_awoken) Awake(b);
		}
		static bool HasFrameMsgs(Type t) => Msg(t, "Start") != null || Msg(t, "Update") != null;

		// ---- components ----
		internal static Component AddComponent(GameObject g, Type t)
		{
			if (Object.IsNull(g)) throw new NullReferenceException("AddComponent on a destroyed GameObject");
			if (t == typeof(Transform)) return g.m_tr;
			if (t == typeof(RectTransform)) { UseRect(g); return g.m_tr; }
			if (typeof(Graphic).IsAssignableFrom(t)) UseRect(g);
			var c = (Component)Activator.CreateInstance(t, true);
			c.m_go = g;
			g.m_comps.Add(c);
			Fill(c);
			if (c is MonoBehaviour b)
			{
				if (HasFrameMsgs(t)) behaviours.Add(b);
				if (g.activeInHierarchy) Awake(b);
			}
			return c;
		}

		/// <summary>Swaps a plain Transform for a RectTransform, as adding a UI component does.</summary>
		static void UseRect(GameObject g)
		{
			if (g.m_tr is RectTransform) return;
			var old = g.m_tr;
			var r = new RectTransform { m_go = g };
			r.CopyFrom(old);
			r.m_parent = old.m_parent;
			if (old.m_parent != null) old.m_parent.m_children[old.m_parent.m_children.IndexOf(old)] = r;
			foreach (var ch in old.m_children) { ch.m_parent = r; r.m_children.Add(ch); }
			g.m_comps[g.m_comps.IndexOf(old)] = r;
			g.m_tr = r;
			old.m_destroyed = true;
		}

		// ---- serialized fields ----
		static readonly Dictionary<Type, List<FieldInfo>> fillCache = new Dictionary<Type, List<FieldInfo>>();
		static readonly Assembly stubs = typeof(Host).Assembly;

		static bool Fillable(Type ft) =>
			ft == typeof(GameObject) || ft == typeof(Sprite) || ft == typeof(SpriteAtlas) ||
			(typeof(Component).IsAssignableFrom(ft) && ft.Assembly == stubs && !ft.IsAbstract
			 && ft != typeof(Component) && ft != typeof(Behaviour) && ft != typeof(MonoBehaviour));

		/// <summary>
		/// Null [SerializeField] and public fields of engine kinds (and null elements of arrays of
		/// them) get blank placeholders, as the scene would hold them: blank objects named after the
		/// field ("field_3", or "field_Name" for an EnumListLabel array), placed under the component's
		/// object, first among its children. Sprites and atlases are blank assets of that name.
		/// </summary>
		static void Fill(Component c)
		{
			var t = c.GetType();
			if (!fillCache.TryGetValue(t, out var fields))
			{
				fields = new List<FieldInfo>();
				for (var k = t; k != null && k != typeof(MonoBehaviour) && k != typeof(Behaviour) && k != typeof(Component); k = k.BaseType)
					foreach (var f in k.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if (f.IsDefined(typeof(NonSerializedAttribute), false) || !(f.IsPublic || f.IsDefined(typeof(SerializeField), true))) continue;
						var ft = f.FieldType;
						if (Fillable(ft) || (ft.IsArray && Fillable(ft.GetElementType()))) fields.Add(f);
					}
				fillCache[t] = fields;
			}
			int slot = 0;	// placeholders go first among the children, before the variant children
			foreach (var f in fields)
			{
				var ft = f.FieldType;
				if (!ft.IsArray)
				{
					if (Object.IsNull(f.GetValue(c) as Object)) f.SetValue(c, Placeholder(ft, f.Name, c.m_go, ref slot));
					continue;
				}
				var et = ft.GetElementType();
				var arr = f.GetValue(c) as Array;
				string[] labels = null;
				foreach (var a in f.GetCustomAttributes(true))
					if (a.GetType().Name == "EnumListLabelAttribute" && a.GetType().GetField("m_enumType")?.GetValue(a) is Type et2 && et2.IsEnum)
						labels = Enum.GetNames(et2);
				if (arr == null && labels != null) { arr = Array.CreateInstance(et, labels.Length); f.SetValue(c, arr); }
				if (arr == null) continue;
				for (int i = 0; i < arr.Length; i++)
					if (Object.IsNull(arr.GetValue(i) as Object))
						arr.SetValue(Placeholder(et, f.Name + "_" + (labels != null && i < labels.Length ? labels[i] : i.ToString()), c.m_go, ref slot), i);
			}
		}

		static Object Placeholder(Type ft, string name, GameObject owner, ref int slot)
		{
			if (ft == typeof(Sprite) || ft == typeof(SpriteAtlas))
			{
				var o = (Object)Activator.CreateInstance(ft, true);
				o.name = name;
				return o;
			}
			var g = MakeBlank(name, owner.m_tr);
			owner.m_tr.m_children.Remove(g.m_tr);
			owner.m_tr.m_children.Insert(Math.Min(slot++, owner.m_tr.m_children.Count), g.m_tr);
			if (ft == typeof(GameObject)) return g;
			if (ft.IsInstanceOfType(g.m_tr)) return g.m_tr;
			foreach (var c in g.m_comps) if (ft.IsInstanceOfType(c)) return c;
			return AddComponent(g, ft);
		}

		// ---- blank scene objects ----
		/// <summary>
		/// A blank object as the game's UI nodes are: RectTransform, Image, CanvasGroup, Animator, and
		/// one child per Variants name (variant children have none of their own).
		/// </summary>
		internal static GameObject MakeBlank(string name, Transform parent, bool variants = true, bool asset = false)
		{
			asset |= parent != null && parent.m_go.m_asset;
			var g = new GameObject(name, asset, true);
			if (parent != null) { g.m_tr.m_parent = parent; parent.m_children.Add(g.m_tr); }
			foreach (Component c in new Component[] { new Image(), new CanvasGroup(), new Animator() })
			{
				c.m_go = g;
				g.m_comps.Add(c);
			}
			if (variants) foreach (var v in Variants.ToArray()) MakeBlank(v, g.m_tr, false, asset);
			return g;
		}

		internal static GameObject FindInScene(string path)
		{
			var parts = path.Trim('/').Split('/');
			GameObject any = null, found = null;
			foreach (var g in live)
			{
				if (g.m_destroyed || g.name != parts[0]) continue;
				any ??= g;
				if (g.activeInHierarchy) { found = g; break; }
			}
			if (any == null) found = MakeBlank(parts[0], null);
			if (found == null) return null;
			return parts.Length == 1 ? found : FindBelow(found.m_tr, string.Join("/", parts, 1, parts.Length - 1))?.m_go;
		}

		internal static Transform FindBelow(Transform t, string path)
		{
			foreach (var n in path.Split('/'))
			{
				Transform hit = null;
				foreach (var c in t.m_children) if (c.m_go.name == n) { hit = c; break; }
				if (hit == null)
				{
					var queue = new Queue<Transform>(t.m_children);
					while (hit == null && queue.Count > 0)
					{
						var c = queue.Dequeue();
						if (c.m_go.name == n) hit = c;
						foreach (var cc in c.m_children) queue.Enqueue(cc);
					}
				}
				t = hit ?? MakeBlank(n, t).m_tr;
			}
			return t;
		}

		// ---- destroy / clone ----
		internal static void Destroy(Object o, bool now)
		{
			if (Object.IsNull(o) || o is Transform) return;
			if (now) DestroyNow(o);
			else if (!destroyQueue.Contains(o)) destroyQueue.Add(o);
		}

		static void DestroyNow(Object o)
		{
			if (Object.IsNull(o)) return;
			if (o is GameObject g)
			{
				g.m_tr.m_parent?.m_children.Remove(g.m_tr);
				g.m_tr.m_parent = null;
				MarkDead(g);
				live.RemoveAll(x => x.m_destroyed);
			}
			else if (o is Component c)
			{
				c.m_go.m_comps.Remove(c);
				c.m_destroyed = true;
			}
			else o.m_destroyed = true;
		}

		static void MarkDead(GameObject g)
		{
			g.m_destroyed = true;
			foreach (var c in g.m_comps) c.m_destroyed = true;
			foreach (var ch in g.m_tr.m_children) MarkDead(ch.m_go);
		}

		internal static Object Clone(Object original)
		{
			if (original is GameObject g) return CloneTree(g, out _);
			if (original is Component c) { CloneTree(c.m_go, out var map); return (Object)map[c]; }
			var o = original.CloneRaw();
			o.name = original.name + "(Clone)";
			return o;
		}

		static GameObject CloneTree(GameObject src, out Dictionary<object, object> map)
		{
			map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			var root = CopyNode(src, null, map);
			root.name = src.name + "(Clone)";
			foreach (var v in map.Values) if (v is Component c && !(c is Transform)) Remap(c, map);
			if (root.activeInHierarchy) Activated(root);
			return root;
		}

		static GameObject CopyNode(GameObject s, Transform parent, Dictionary<object, object> map)
		{
			var d = new GameObject(s.name, false, s.m_tr is RectTransform) { m_active = s.m_active };
			d.m_tr.CopyFrom(s.m_tr);
			if (parent != null) { d.m_tr.m_parent = parent; parent.m_children.Add(d.m_tr); }
			map[s] = d; map[s.m_tr] = d.m_tr;
			foreach (var sc in s.m_comps)
			{
				if (sc is Transform || sc.m_destroyed) continue;
				var c = (Component)sc.CloneRaw();
				c.m_go = d;
				if (c is MonoBehaviour b) { b.m_awoken = b.m_started = false; if (HasFrameMsgs(b.GetType())) behaviours.Add(b); }
				c.AfterClone();
				d.m_comps.Add(c);
				map[sc] = c;
			}
			foreach (var ch in s.m_tr.m_children.ToArray()) CopyNode(ch.m_go, d.m_tr, map);
			return d;
		}

		/// <summary>Points references to objects inside the copied tree at their copies.</summary>
		static void Remap(Component c, Dictionary<object, object> map)
		{
			for (var k = c.GetType(); k != null && k != typeof(MonoBehaviour) && k != typeof(Behaviour) && k != typeof(Component); k = k.BaseType)
				foreach (var f in k.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (typeof(Object).IsAssignableFrom(f.FieldType))
					{
						var v = f.GetValue(c);
						if (v != null && map.TryGetValue(v, out var nv)) f.SetValue(c, nv);
					}
					else if (f.FieldType.IsArray && typeof(Object).IsAssignableFrom(f.FieldType.GetElementType()) && f.GetValue(c) is Array arr)
					{
						Array copy = null;
						for (int i = 0; i < arr.Length; i++)
						{
							var v = arr.GetValue(i);
							if (v == null || !map.TryGetValue(v, out var nv)) continue;
							copy ??= (Array)arr.Clone();
							copy.SetValue(nv, i);
						}
						if (copy != null) f.SetValue(c, copy);
					}
				}
		}

		// ---- coroutines and async ----
		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			var co = new Coroutine { owner = owner, skipFrame = inFrame ? FrameCount : -1 };
			if (routine == null) { co.done = true; return co; }
			co.stack.Push(routine);
			coroutines.Add(co);
			Advance(co);
			return co;
		}

		/// <summary>
		/// Runs a coroutine until it must wait: `null` waits a frame, an IEnumerator runs nested, an
		/// AsyncOperation / handle waits until done, anything else waits a frame.
		/// </summary>
		static void Advance(Coroutine co)
		{
			try
			{
				while (!co.done)
				{
					if (co.wait != null) { if (!co.wait.HostDone) return; co.wait = null; }
					var top = co.stack.Peek();
					if (!top.MoveNext())
					{
						co.stack.Pop();
						if (co.stack.Count == 0) co.done = true;
						continue;
					}
					var y = top.Current;
					if (y is IHostWait w) co.wait = w;
					else if (y is IEnumerator e) co.stack.Push(e);
					else return;
				}
			}
			catch (Exception e) { co.done = true; Report(e); }
		}

		/// <summary>Runs the action at the start of the next frame (async completions).</summary>
		internal static void Later(Action a) => later.Add(a);

		// ---- scenes ----
		internal static void RequestScene(string name, LoadSceneMode mode, AsyncOperation op)
		{
			if (inFrame) sceneQueue.Add((name, mode, op));
			else ApplyScene(name, mode, op);
		}

		static void ApplyScene(string name, LoadSceneMode mode, AsyncOperation op)
		{
			if (mode == LoadSceneMode.Single)
			{
				foreach (var g in live.ToArray())
					if (!g.m_destroyed && g.m_tr.m_parent == null && !g.m_keep) DestroyNow(g);
			}
			op?.Finish();
			SceneManager.Raise(new Scene(name), mode);
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		readonly string m_name;
		internal Scene(string name) { m_name = name; }
		public string name => m_name;
	}

	public enum LoadSceneMode { Single }

	/// <summary>
	/// There are no scene files: a load drops every object not kept by DontDestroyOnLoad (Single
	/// mode) and raises sceneLoaded. Called during a frame it applies at the end of that frame;
	/// called between frames it applies at once.
	/// </summary>
	public static class SceneManager
	{
		public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;

		public static void LoadScene(string sceneName) => Host.RequestScene(sceneName, LoadSceneMode.Single, null);
		public static bool SetActiveScene(Scene scene) => true;

		internal static void Raise(Scene s, LoadSceneMode m)
		{
			var h = sceneLoaded;
			if (h == null) return;
			foreach (UnityAction<Scene, LoadSceneMode> d in h.GetInvocationList()) Host.Guard(() => d(s, m));
		}
		internal static void Clear() => sceneLoaded = null;
	}
}

namespace UnityEngine.Events
{
	public delegate void UnityAction();
	public delegate void UnityAction<T0>(T0 arg0);
	public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);
	public delegate void UnityAction<T0, T1, T2, T3>(T0 arg0, T1 arg1, T2 arg2, T3 arg3);
}

namespace UnityEngine.Assertions
{
	/// <summary>Only the namespace is imported by the game; this type keeps it in existence.</summary>
	public class AssertionException : Exception { }
}
