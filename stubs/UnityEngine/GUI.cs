// Stand-in for Unity 4's immediate GUI: GUI, GUISkin, GUIStyle and Texture. Nothing is rendered:
// GUI records what was drawn in the frame's OnGUI, for the host to show.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public class Texture : Object {
	}

	public class GUIStyle {
		public string name;
	}

	public class GUISkin {
		public GUIStyle label = new GUIStyle();
		public GUIStyle button = new GUIStyle();
		public GUIStyle[] customStyles = new GUIStyle[0];

		public GUIStyle FindStyle(string styleName) {
			return Array.Find(customStyles, s => s.name == styleName);
		}
	}

	public static class GUI {
		public static GUISkin skin;
		public static List<string> drawn = new List<string>();

		public static void Label(Rect position, string text, GUIStyle style) {
			drawn.Add("label \"" + text + "\" " + position);
		}

		public static void DrawTexture(Rect position, Texture image) {
			drawn.Add("texture " + image.name + " " + position);
		}

		// True when this frame's left click falls inside the Rect (GUI Rects count y from the top).
		public static bool Button(Rect position, string text, GUIStyle style) {
			drawn.Add("button \"" + text + "\" " + position);
			float x = Input.mousePosition.x, y = Screen.height - Input.mousePosition.y;
			return Input.GetMouseButtonDown(0) && x >= position.x && x < position.x + position.width
				&& y >= position.y && y < position.y + position.height;
		}
	}
}
