// Stand-in for the Unity engine (not rebuilt): immediate-mode GUI and its geometry. The stand-in
// renderer keeps what the last OnGUI pass drew, for the example to print.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;
	}

	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}

		// Whole pixels, as the example prints them.
		public override string ToString()
		{
			return string.Join(" ", Array.ConvertAll(new[] { x, y, width, height }, v => Math.Round(v)));
		}
	}

	public class GUIStyle
	{
		public string name;
		public int fontSize;
	}

	public class GUISkin
	{
		public GUIStyle[] customStyles;
	}

	public static class GUI
	{
		public static GUISkin skin;
		// The click of this pass, used up by the first button whose rect holds it.
		public static Vector2? click;
		// What the pass drew: "draw" or "button", texture or style name, and rect.
		public static readonly List<string> shown = new List<string>();

		public static void DrawTexture(Rect position, Texture image)
		{
			shown.Add("draw " + image.name + " " + position);
		}

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			return Button(position, style.name);
		}

		public static bool Button(Rect position, Texture image, GUIStyle style)
		{
			return Button(position, image.name);
		}

		static bool Button(Rect position, string name)
		{
			shown.Add("button " + name + " " + position);
			if (click == null || !position.Contains(click.Value))
				return false;
			click = null;
			return true;
		}
	}
}
