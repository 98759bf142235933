// Stand-in for Unity 4's Input, KeyCode and Screen. The host sets the input for each frame;
// Application.Frame clears what lasts one frame (keys pressed, axes) at its end.
using System.Collections.Generic;

namespace UnityEngine {
	public enum KeyCode {
		Space,
		Alpha1,
		Alpha2,
		Alpha3,
		LeftShift,
		Mouse0,
		Mouse1,
		Mouse2
	}

	public static class Input {
		public static HashSet<KeyCode> held = new HashSet<KeyCode>();
		public static HashSet<KeyCode> pressed = new HashSet<KeyCode>();
		public static Dictionary<string, float> axes = new Dictionary<string, float>();
		// In pixels from the bottom left, as in Unity.
		public static Vector3 mousePosition;

		public static bool GetKey(KeyCode key) {
			return held.Contains(key);
		}

		public static bool GetKeyDown(KeyCode key) {
			return pressed.Contains(key);
		}

		public static bool GetMouseButton(int button) {
			return GetKey(KeyCode.Mouse0 + button);
		}

		public static bool GetMouseButtonDown(int button) {
			return GetKeyDown(KeyCode.Mouse0 + button);
		}

		public static float GetAxis(string axisName) {
			float value;
			axes.TryGetValue(axisName, out value);
			return value;
		}
	}

	public static class Screen {
		public static int width = 1024;
		public static int height = 768;
		public static bool showCursor = true;
	}
}
