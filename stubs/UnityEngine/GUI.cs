// Stand-in for the Unity engine, written for these scripts (Unity itself can't be had here):
// the immediate-mode GUI, which records what each frame draws instead of drawing it.
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUIStyle
	{
		public string name;
		public int fontSize;
	}

	public class GUISkin : Object
	{
		public GUIStyle button = new GUIStyle { name = "button" }, label = new GUIStyle { name = "label" }, box = new GUIStyle { name = "box" };
		readonly Dictionary<string, GUIStyle> styles = new Dictionary<string, GUIStyle>();

		public GUISkin(params string[] custom)
		{
			foreach (var s in custom)
				styles[s] = new GUIStyle { name = s };
		}

		public GUIStyle FindStyle(string name) { return styles.GetValueOrDefault(name); }
	}

	public static class GUI
	{
		public static void Label(Rect position, string text, GUIStyle style) { Engine.Draw("Label", text, style, position); }
		public static void Label(Rect position, Texture image) { Engine.Draw("Label", image?.name, null, position); }
		public static void Box(Rect position, string text, GUIStyle style) { Engine.Draw("Box", text, style, position); }
		public static void Box(Rect position, Texture image, GUIStyle style) { Engine.Draw("Box", image?.name, style, position); }

		// True when this frame's click lies inside; the first button that takes the click uses it up.
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Engine.Draw("Button", text, style, position);
			if (Engine.click is Vector2 p && position.Contains(p))
			{
				Engine.click = null;
				return true;
			}
			return false;
		}
	}
}
