// Stand-in for the Unity engine's immediate-mode GUI: it draws nothing, but records each control
// of a frame, and a Button is pressed when the click that the host hands in falls inside it.
using System.Collections.Generic;

namespace UnityEngine {
	public enum TextAnchor { UpperLeft, MiddleCenter }

	public class GUIStyle {
		public TextAnchor alignment;
	}

	public class GUISkin : Object {
		public GUIStyle label = new GUIStyle();
	}

	public class Texture2D : Object {
		public int width, height;

		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	public static class Screen {
		public static int width = 1024;
		public static int height = 768;
	}

	public record struct Rect(float x, float y, float width, float height) {
		public bool Contains(Vector3 point) { return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height; }
	}

	// A control drawn this frame: Label, Button or Texture, with its rect and text.
	public record GUIControl(string kind, Rect position, string text);

	public static class GUI {
		public static GUISkin skin = new GUISkin();
		public static readonly List<GUIControl> drawn = new List<GUIControl>();
		static Vector3? click;

		// Starts a frame's drawing; the click lasts this frame only.
		public static void BeginFrame(Vector3? click) {
			drawn.Clear();
			GUI.click = click;
		}

		public static void Label(Rect position, string text) { drawn.Add(new GUIControl("Label", position, text)); }
		public static void Label(Rect position, string text, string style) { Label(position, text); }
		public static void DrawTexture(Rect position, Texture2D image) { drawn.Add(new GUIControl("Texture", position, image.name)); }

		public static bool Button(Rect position, string text) {
			drawn.Add(new GUIControl("Button", position, text));
			return click.HasValue && position.Contains(click.Value);
		}
	}
}
