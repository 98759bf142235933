// The start: plays Light Spirits on the engine stand-in, doing the engine's part. It builds the scenes,
// loads "menu", then runs frames for each typed command and prints the screen (see README).
using System;
using System.Globalization;
using System.Text;
using UnityEngine;

public static class Player {
	/// <summary>
	/// Each simulated frame lasts 0.02 seconds, so "wait 1" runs Math.Round(1 / 0.02) = 50 frames.
	/// </summary>
	public const float frameTime = 0.02f;

	public static void Main(string[] args) {
		// With no arguments, or with any first argument other than exactly "Controls", the game is
		// built with the alternative controls.
		Start(args.Length == 0 || args[0] != "Controls");
		// "wait 0" still runs one frame, because frames is at least 1, and this prints the first
		// menu screen before any input.
		Console.Write(Command("wait 0"));
		string line;
		// The loop stops at the end of input, when ReadLine gives null, or once the game has quit.
		while (!Application.hasQuit && (line = Console.ReadLine()) != null) {
			Console.Write(Command(line));
		}
	}

	public static void Start(bool altControls) {
		Scenes.Register(altControls);
		// This is cleared before the menu opens; otherwise a Start after a quit would let Command
		// run no frames at all.
		Application.hasQuit = false;
		Application.Open("menu");
	}

	// Runs one command's frames and returns the screen.
	public static string Command(string line) {
		// Extra spaces give no empty words. A blank line gives no words, so words[0] throws, and
		// the catch below reports the line as unknown.
		string[] words = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		float seconds = 0f;
		bool down = false, press = false;
		KeyCode key = KeyCode.Mouse0;
		try {
			switch (words[0]) {
				case "wait":
					seconds = Number(words[1]);
					break;
				case "press":
				case "hold":
					// The key name must match a KeyCode member, case included. Otherwise
					// Enum.Parse throws ArgumentException, which the catch turns into "unknown
					// command".
					key = (KeyCode) Enum.Parse(typeof(KeyCode), words[1]);
					down = true;
					// "hold" leaves the key in Input.held for later commands until "release".
					// "press" lets it go after the first frame.
					press = words[0] == "press";
					break;
				case "release":
					Input.held.Remove((KeyCode) Enum.Parse(typeof(KeyCode), words[1]));
					break;
				case "wheel":
					Input.axes["Mouse ScrollWheel"] = Number(words[1]);
					break;
				case "turn":
					float right = Number(words[1]), up = Number(words[2]);
					Input.axes["Mouse X"] = right;
					Input.axes["Mouse Y"] = up;
					break;
				case "click":
					// The command gives y from the top, as GUI Rects do, and mousePosition counts
					// from the bottom. For example, "click 100 50" sets y to 768 - 50 = 718, and
					// GUI.Button turns it back into 50.
					Input.mousePosition = new Vector3(Number(words[1]), Screen.height - Number(words[2]), 0f);
					// The key stays at its default, Mouse0, so a click is a left-button press.
					down = press = true;
					break;
				default:
					return "unknown command: " + line + "\n\n";
			}
		}
		catch (SystemException) {
			return "unknown command: " + line + "\n\n";
		}
		if (down) {
			Input.held.Add(key);
			Input.pressed.Add(key);
		}
		// The list is cleared so that the screen lists only the sounds played by this command's
		// frames.
		AudioSource.played.Clear();
		// A press is one frame down, then one up, so that the screen shows what it did.
		int frames = Math.Max(press ? 2 : 1, (int) Math.Round(seconds / frameTime));
		for (int i = 0; i < frames && !Application.hasQuit; i++) {
			Application.Frame(frameTime);
			if (press) {
				// Only held is cleared; pressed is left as it is, so GetKeyDown still sees the
				// press in the first frame.
				Input.held.Remove(key);
			}
		}
		return Show();
	}

	private static float Number(string word) {
		// The invariant culture makes "0.5" parse the same under any system locale.
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	public static string Show() {
		StringBuilder screen = new StringBuilder();
		foreach (string drawn in GUI.drawn) {
			screen.AppendLine(drawn);
		}
		// Both scenes name a camera "Main Camera". Find returns the first object of that name in
		// the scene list.
		Transform camera = GameObject.Find("Main Camera").transform;
		screen.AppendLine("Main Camera at " + camera.position + " facing " + camera.TransformDirection(Vector3.forward));
		foreach (GameObject obj in Application.scene) {
			if (obj.renderer) {
				screen.AppendLine(obj.name + " at " + obj.transform.position + " colour " + obj.renderer.material.color);
			}
			if (obj.particleSystem) {
				screen.AppendLine(obj.name + " at " + obj.transform.position + " colour " + obj.particleSystem.startColor);
			}
		}
		foreach (AudioSource source in AudioSource.played) {
			// The number is the source's 1-based place among its object's AudioSources, so
			// GameManager's second source prints as "source 2".
			screen.AppendLine("sound: " + source.gameObject.name + " source " + (Array.IndexOf(source.GetComponents<AudioSource>(), source) + 1));
		}
		screen.AppendLine(Screen.showCursor ? "cursor shown" : "cursor hidden");
		if (Application.hasQuit) {
			screen.AppendLine("the game has quit");
		}
		return screen.AppendLine().ToString();
	}
}
