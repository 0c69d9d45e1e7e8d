// Stand-in for the Unity engine, written for these scripts (Unity itself can't be had here):
// assets as named placeholders, sound, animation, rendering and 2D physics.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class AudioClip : Object { }
	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class Sprite : Object { }

	// Plays nothing: each clip played is recorded by its name.
	public class AudioSource : Component
	{
		public AudioClip clip;
		public void Play() { PlayOneShot(clip); }

		public void PlayOneShot(AudioClip clip)
		{
			if (clip != null)
				Engine.played.Add(clip.name);
		}
	}

	public class Camera : Component
	{
		public static Camera main { get { return GameObject.FindWithTag("MainCamera")?.GetComponent<Camera>(); } }
	}

	// A store of parameters; no clips exist.
	public class Animator : Component
	{
		readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
		public void SetBool(string name, bool value) { parameters[name] = value; }
		public bool GetBool(string name) { return parameters.TryGetValue(name, out var v) && (bool)v; }
		public void SetFloat(string name, float value) { parameters[name] = value; }
	}

	public class Material
	{
		public Color color = Color.white;
	}

	public class Renderer : Component
	{
		Material own;
		public Material material { get { return own ??= new Material(); } }
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
	}

	// A box, centred on its object, in world units before the object's scale.
	public class Collider2D : Component
	{
		public Vector2 size = new Vector2(1, 1), offset;
		public bool isTrigger;

		internal (float x0, float y0, float x1, float y1) Box(Vector3 at)
		{
			Vector3 s = transform.lossyScale;
			float cx = at.x + offset.x * s.x, cy = at.y + offset.y * s.y;
			float hw = Math.Abs(size.x * s.x) / 2, hh = Math.Abs(size.y * s.y) / 2;
			return (cx - hw, cy - hh, cx + hw, cy + hh);
		}

		internal (float x0, float y0, float x1, float y1) Box() { return Box(transform.position); }

		internal static bool Overlap((float x0, float y0, float x1, float y1) a, (float x0, float y0, float x1, float y1) b)
		{
			return a.x0 < b.x1 && b.x0 < a.x1 && a.y0 < b.y1 && b.y0 < a.y1;
		}
	}

	public static class Physics2D
	{
		static IEnumerable<Collider2D> OnLayers(int mask) { return Engine.Colliders().Where(c => (mask & (1 << c.gameObject.layer)) != 0); }

		// The first collider on those layers that touches the circle, else null.
		public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask)
		{
			return OnLayers(layerMask).FirstOrDefault(c =>
			{
				var b = c.Box();
				float dx = Math.Max(Math.Max(b.x0 - point.x, point.x - b.x1), 0), dy = Math.Max(Math.Max(b.y0 - point.y, point.y - b.y1), 0);
				return dx * dx + dy * dy <= radius * radius;
			});
		}

		// True where the segment crosses a collider on those layers.
		public static bool Linecast(Vector2 start, Vector2 end, int layerMask)
		{
			return OnLayers(layerMask).Any(c =>
			{
				var b = c.Box();
				float t0 = 0, t1 = 1;
				return Clip(start.x, end.x - start.x, b.x0, b.x1, ref t0, ref t1) && Clip(start.y, end.y - start.y, b.y0, b.y1, ref t0, ref t1);
			});
		}

		// Narrows [t0, t1] to where p + t * d lies within [lo, hi]; false when nothing is left.
		static bool Clip(float p, float d, float lo, float hi, ref float t0, ref float t1)
		{
			if (d == 0)
				return p >= lo && p <= hi;
			float a = (lo - p) / d, b = (hi - p) / d;
			t0 = Math.Max(t0, Math.Min(a, b));
			t1 = Math.Min(t1, Math.Max(a, b));
			return t0 <= t1;
		}
	}
}
