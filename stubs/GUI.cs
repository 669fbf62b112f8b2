// Stand-in for the Unity engine's immediate-mode GUI (GUI, GUIStyle, GUIText, textures). Nothing is
// rendered: each call is recorded in EngineHost.Drawing, and a button is true in the pass in which
// the host's click lies inside it.
using System;

namespace UnityEngine
{
	public static class GUI
	{
		public static Color backgroundColor = Color.white;

		public static void Label(Rect position, string text) { Label(position, text, null); }
		public static void Label(Rect position, string text, GUIStyle style) { Draw("Label", position, text, style, null); }
		public static void Box(Rect position, string text, GUIStyle style) { Draw("Box", position, text, style, null); }
		public static void DrawTexture(Rect position, Texture image) { Draw("Texture", position, null, null, image); }
		public static bool Button(Rect position, Texture image) { return Draw("Button", position, null, null, image); }
		public static bool Button(Rect position, string text, GUIStyle style) { return Draw("Button", position, text, style, null); }

		static bool Draw(string kind, Rect position, string text, GUIStyle style, Texture image)
		{
			image = image ?? style?.normal.background;
			EngineHost.Drawing.Add(new Drawn { kind = kind, rect = position, text = text, image = image == null ? null : image.name });
			// One click fires one button: the first drawn under it.
			if (kind != "Button" || EngineHost.click == null || !position.Contains(EngineHost.click.Value))
				return false;
			EngineHost.click = null;
			return true;
		}
	}

	public class Drawn
	{
		public string kind, text, image;
		public Rect rect;

		public override string ToString()
		{
			return kind + (string.IsNullOrEmpty(text) ? "" : " \"" + text.Replace("\n", "\\n") + "\"") + (image == null ? "" : " [" + image + "]") + " at " + rect;
		}
	}

	[Serializable]
	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();
	}

	public class GUIStyleState
	{
		public Texture2D background;
	}

	public class Texture : Object { }

	public class Texture2D : Texture { }

	public class GUIText : Behaviour
	{
		public string text;
	}
}
