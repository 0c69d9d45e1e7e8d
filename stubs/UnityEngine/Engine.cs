// Stand-in for the Unity engine, written for these scripts (Unity itself can't be had here):
// the part the host program drives. It loads scenes, runs frames with the host's input, and
// keeps what was drawn, played, loaded and opened.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public record Drawn(string kind, string text, Rect rect);

	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
		internal static readonly List<(GameObject go, float due)> destroys = new List<(GameObject, float)>();
		internal static int? pendingLoad;
		internal static Vector2? click;
		internal static bool changed;
		static List<Collider2D> colliders = new List<Collider2D>();
		static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

		public static string scene;
		public static bool quit;
		public static readonly List<string> played = new List<string>(), loaded = new List<string>(), opened = new List<string>();
		public static readonly List<Drawn> drawn = new List<Drawn>();
		public static IEnumerable<GameObject> Objects { get { return objects; } }

		// Scenes are added in build order; the build makes the scene's objects, as its file would.
		public static void AddScene(string name, Action build) { scenes.Add((name, build)); }

		// Starts afresh: no objects, game time 0, and the scene with that build index loaded.
		public static void Start(int index)
		{
			objects.ToList().ForEach(Remove);
			destroys.Clear();
			touching.Clear();
			played.Clear();
			loaded.Clear();
			opened.Clear();
			drawn.Clear();
			Time.time = 0;
			Time.timeScale = 1;
			quit = false;
			Random.rng = new System.Random(1);
			Load(index);
		}

		// Makes an object a template that no frame runs until it is instantiated.
		public static GameObject Prefab(GameObject go)
		{
			go.prefab = true;
			objects.Remove(go);
			changed = true;
			foreach (var child in go.transform.children)
				Prefab(child.gameObject);
			return go;
		}

		// A click at x, y counted from the top-left: down and up within one frame.
		public static void Click(float x, float y)
		{
			Input.mousePosition = new Vector3(x, Screen.height - y);
			click = new Vector2(x, y);
			Input.down = Input.held = true;
			Frame();
			Input.down = Input.held = false;
		}

		public static void Hold(float x, float y, float seconds)
		{
			Input.mousePosition = new Vector3(x, Screen.height - y);
			Input.down = Input.held = true;
			for (int i = Math.Max(1, Frames(seconds)); i > 0; i--)
			{
				Frame();
				Input.down = false;
			}
			Input.held = false;
		}

		public static void Wait(float seconds)
		{
			for (int i = Frames(seconds); i > 0; i--)
				Frame();
		}

		static int Frames(float seconds) { return (int)Math.Round(seconds / Time.fixedDeltaTime); }

		public static void Frame()
		{
			Time.deltaTime = Time.fixedDeltaTime * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (var b in Behaviours().Where(b => !b.started))
			{
				b.started = true;
				b.Send("Start");
			}
			if (Time.timeScale > 0)
			{
				Each("FixedUpdate");
				Step();
			}
			Each("Update");
			drawn.Clear();
			Each("OnGUI");
			click = null;
			foreach (var d in destroys.Where(d => d.due <= Time.time).ToList())
			{
				destroys.Remove(d);
				Remove(d.go);
			}
			if (pendingLoad is int index)
				Load(index);
		}

		static List<MonoBehaviour> Behaviours() { return objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList(); }

		static void Each(string message)
		{
			foreach (var b in Behaviours().Where(b => b.started))
				b.Send(message);
		}

		static void Awake(MonoBehaviour b)
		{
			if (!b.awoken)
			{
				b.awoken = true;
				b.Send("Awake");
			}
		}

		static void Remove(GameObject go)
		{
			if (go.destroyed)
				return;
			go.destroyed = true;
			go.components.ForEach(c => c.destroyed = true);
			objects.Remove(go);
			changed = true;
			go.transform.children.ForEach(c => Remove(c.gameObject));
		}

		static GameObject Root(GameObject go) { return go.transform.parent == null ? go : Root(go.transform.parent.gameObject); }

		// Every object not kept goes; the scene's objects are made and set, and only then awake.
		static void Load(int index)
		{
			pendingLoad = null;
			objects.Where(o => !Root(o).kept).ToList().ForEach(Remove);
			destroys.RemoveAll(d => d.go.destroyed);
			scene = scenes[index].name;
			loaded.Add(scene);
			int first = objects.Count;
			scenes[index].build();
			objects.Skip(first).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList().ForEach(Awake);
		}

		// Copies the whole object of the original; references inside it lead to the copies.
		internal static Object Clone(Object original, Vector3? position, Quaternion rotation)
		{
			var map = new Dictionary<Object, Object>();
			var copy = Copy(original as GameObject ?? ((Component)original).gameObject, null, map);
			foreach (var c in map.Values.OfType<Component>())
				foreach (var f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
					f.SetValue(c, Remap(f.GetValue(c), map));
			if (position is Vector3 p)
			{
				copy.transform.position = p;
				copy.transform.rotation = rotation;
			}
			map.Values.OfType<MonoBehaviour>().ToList().ForEach(Awake);
			return map[original];
		}

		// Each component is made anew, so field initialisers run, then gets the public values.
		static GameObject Copy(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			var go = new GameObject(source.name) { tag = source.tag, layer = source.layer };
			map[source] = go;
			go.transform.parent = parent;
			foreach (var c in source.components)
			{
				var n = c is Transform ? go.transform : (Component)Activator.CreateInstance(c.GetType());
				foreach (var f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
					f.SetValue(n, f.GetValue(c));
				if (n != go.transform)
					go.Attach(n);
				map[c] = n;
			}
			foreach (var child in source.transform.children)
				Copy(child.gameObject, go.transform, map);
			return go;
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			if (value is Array array)
			{
				var own = (Array)array.Clone();
				for (int i = 0; i < own.Length; i++)
					own.SetValue(Remap(own.GetValue(i), map), i);
				return own;
			}
			return value is Object o && map.TryGetValue(o, out var copy) ? copy : value;
		}

		internal static List<Collider2D> Colliders()
		{
			if (changed)
			{
				colliders = objects.SelectMany(o => o.components.OfType<Collider2D>()).ToList();
				changed = false;
			}
			return colliders;
		}

		// Bodies move by their velocity unless that would push them into a new solid of another
		// layer; then trigger messages for pairs that begin, go on or stop overlapping.
		static void Step()
		{
			var all = Colliders().ToList();
			foreach (var body in objects.SelectMany(o => o.components.OfType<Rigidbody2D>()).ToList())
			{
				var go = body.gameObject;
				Vector3 from = go.transform.position, to = from + (Vector3)body.velocity * Time.fixedDeltaTime;
				var moves = go.components.OfType<Collider2D>().Where(c => !c.isTrigger).Select(c => (from: c.Box(from), to: c.Box(to))).ToList();
				var solids = all.Where(o => !o.isTrigger && o.gameObject.layer != go.layer).Select(o => o.Box());
				if (!solids.Any(b => moves.Any(m => !Collider2D.Overlap(m.from, b) && Collider2D.Overlap(m.to, b))))
					go.transform.position = to;
			}

			var boxes = all.Select(c => c.Box()).ToList();
			var now = new HashSet<(Collider2D, Collider2D)>();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++)
				{
					Collider2D a = all[i], b = all[j];
					if (a.gameObject != b.gameObject && (a.isTrigger || b.isTrigger) && (a.rigidbody2D != null || b.rigidbody2D != null) && Collider2D.Overlap(boxes[i], boxes[j]))
						now.Add((a, b));
				}
			foreach (var p in touching.Where(p => !now.Contains(p) && !p.Item1.destroyed && !p.Item2.destroyed).ToList())
				Tell(p, "OnTriggerExit2D");
			foreach (var p in now)
				Tell(p, touching.Contains(p) ? "OnTriggerStay2D" : "OnTriggerEnter2D");
			touching = now;
		}

		static void Tell((Collider2D a, Collider2D b) pair, string message)
		{
			pair.a.gameObject.components.OfType<MonoBehaviour>().ToList().ForEach(m => m.Send(message, pair.b));
			pair.b.gameObject.components.OfType<MonoBehaviour>().ToList().ForEach(m => m.Send(message, pair.a));
		}

		internal static void Draw(string kind, string text, GUIStyle style, Rect rect)
		{
			drawn.Add(new Drawn(kind, string.IsNullOrEmpty(text) ? style?.name ?? "" : text, rect));
		}
	}
}
