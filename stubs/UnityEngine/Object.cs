// Stand-in for the Unity engine, written for these scripts (Unity itself can't be had here):
// objects, components, scripts and transforms, with only what the scripts and the host use.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		static int count;
		internal readonly int id = ++count;
		internal bool destroyed;
		public virtual string name { get; set; }

		public static implicit operator bool(Object o) { return o != null && !o.destroyed; }

		public static Object Instantiate(Object original) { return Engine.Clone(original, null, Quaternion.identity); }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return Engine.Clone(original, position, rotation);
		}

		public static void Destroy(Object obj) { Destroy(obj, 0); }

		/// <summary>
		/// Only game objects can be destroyed in this stub, and a component passed here fails its
		/// cast to GameObject. Unity instead removes just that component.
		/// </summary>
		public static void Destroy(Object obj, float t) { Engine.destroys.Add(((GameObject)obj, Time.time + t)); }

		/// <summary>
		/// A component fails the cast here, whereas Unity accepts one and keeps its game object.
		/// </summary>
		public static void DontDestroyOnLoad(Object obj) { ((GameObject)obj).kept = true; }
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public int layer;
		internal bool kept, prefab;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.objects.Add(this);
			Engine.changed = true;
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }

		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T();
			Attach(c);
			return c;
		}

		internal void Attach(Component c)
		{
			c.owner = this;
			components.Add(c);
			Engine.changed = true;
		}

		public static GameObject FindWithTag(string tag) { return FindGameObjectsWithTag(tag).FirstOrDefault(); }

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.objects.Where(o => o.tag == tag).ToArray();
		}
	}

	public class Component : Object
	{
		internal GameObject owner;
		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public override string name { get { return owner.name; } set { owner.name = value; } }
		public string tag { get { return owner.tag; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }
		public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public T GetComponent<T>() where T : Component { return owner.GetComponent<T>(); }
	}

	public class MonoBehaviour : Component
	{
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		internal bool awoken, started;

		// Calls the script's own method of that name, private or public, where it has one.
		internal void Send(string message, params object[] args)
		{
			var key = (GetType(), message);
			if (!methods.TryGetValue(key, out var m))
				methods[key] = m = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null)
				m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : args, null);
		}
	}

	public class Transform : Component
	{
		Transform up;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion rotation = Quaternion.identity;

		public Transform parent
		{
			get { return up; }
			set
			{
				up?.children.Remove(this);
				up = value;
				up?.children.Add(this);
			}
		}

		internal Vector3 lossyScale
		{
			get { return up == null ? localScale : Vector3.Scale(up.lossyScale, localScale); }
		}

		// A child follows its parent's position and scale (rotation is never used by the scripts).
		public Vector3 position
		{
			get { return up == null ? localPosition : up.position + Vector3.Scale(up.lossyScale, localPosition); }
			set
			{
				if (up == null)
					localPosition = value;
				else
				{
					Vector3 s = up.lossyScale, d = value - up.position;
					localPosition = new Vector3(d.x / s.x, d.y / s.y, d.z / s.z);
				}
			}
		}

		/// <summary>
		/// Only direct children whose name matches exactly are found, whereas Unity's Find also
		/// follows a path with slashes.
		/// </summary>
		public Transform Find(string name) { return children.FirstOrDefault(c => c.name == name); }
	}
}
