// Stand-in for the Unity engine: the immediate-mode GUI records the texts and textures painted in a frame and draws nothing.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class GUI
	{
		public static GUISkin skin = new GUISkin ();

		/// <summary>The texts painted in the current frame, for the host to read.</summary>
		public static List<string> drawn = new List<string> ();

		/// <summary>Where textures were painted in the current frame.</summary>
		public static List<Rect> textures = new List<Rect> ();

		public static void Label (Rect position, string text, GUIStyle style)
		{
			if (Event.current.type == EventType.Repaint)
				drawn.Add (text);
		}

		public static void Box (Rect position, string text)
		{
			if (Event.current.type == EventType.Repaint)
				drawn.Add (text);
		}

		public static void DrawTexture (Rect position, Texture2D image)
		{
			if (Event.current.type == EventType.Repaint)
				textures.Add (position);
		}
	}

	/// <summary>The GUI event that the current OnGUI call handles.</summary>
	public class Event
	{
		public static Event current = new Event ();

		public EventType type;
	}

	public enum EventType { Layout, Repaint }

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
