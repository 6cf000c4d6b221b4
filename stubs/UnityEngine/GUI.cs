// Stand-in for the Unity engine: the immediate-mode GUI records the texts drawn in a frame and draws nothing.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class GUI
	{
		public static GUISkin skin = new GUISkin ();

		/// <summary>The texts drawn in the current frame, for the host to read.</summary>
		public static List<string> drawn = new List<string> ();

		public static void Label (Rect position, string text, GUIStyle style)
		{
			drawn.Add (text);
		}

		public static void Box (Rect position, string text)
		{
			drawn.Add (text);
		}

		public static void DrawTexture (Rect position, Texture2D image)
		{
		}
	}

	public class GUISkin
	{
		public GUIStyle box = new GUIStyle ();
	}

	public class GUIStyle
	{
		public int fontSize;
		public FontStyle fontStyle;
		public GUIStyleState normal = new GUIStyleState ();
	}

	public class GUIStyleState
	{
		public Color textColor;
		public Texture2D background;
	}

	public enum FontStyle { Normal, Bold }

	public class Texture2D
	{
		Color[,] pixels;

		public Texture2D (int width, int height)
		{
			pixels = new Color[width, height];
		}

		public void SetPixel (int x, int y, Color color)
		{
			pixels[x, y] = color;
		}

		public void Apply ()
		{
		}
	}
}
