// The two scenes that the scripts load, "menu" and "game", built from the real components as their
// Unity scene files would hold them. The art is blank: textures are names only.
using UnityEngine;

public static class Scenes {
	/// <summary>
	/// Level names are mapped to builder methods, which run only when Application opens that level.
	/// </summary>
	public static void Register(bool altControls) {
		Application.levels["menu"] = Menu;
		// The delegate captures altControls, so the game scene, built later, uses the choice made
		// at Start.
		Application.levels["game"] = delegate { Game(altControls); };
	}

	private static void Menu() {
		GameObject camera = new GameObject("Main Camera");
		camera.transform.position = new Vector3(0f, 6f, -16f);
		// Pitching the camera 20 degrees makes it face down. Forward (0, 0, 1) turns to (0, -sin
		// 20°, cos 20°) = (0.00, -0.34, 0.94), which the screen prints.
		camera.transform.eulerAngles = new Vector3(20f, 0f, 0f);
		camera.AddComponent<TitleScreenCamera>();
		MenuGui menuGui = new GameObject("Menu").AddComponent<MenuGui>();
		menuGui.skin = Skin("title", "titleSub", "paragraph");
		menuGui.parchment = Blank("parchment");
		menuGui.blackScreen = Blank("blackScreen");
	}

	private static void Game(bool altControls) {
		GameObject gameManager = new GameObject("GameManager");
		GameObject explosion = new GameObject("Explosion");
		explosion.AddComponent<ParticleSystem>();
		// The explosion needs only a ParticleSystem, and its startColor is what Show prints for
		// it.
		gameManager.AddComponent<GameManager>().explosion = Application.Prefab(explosion);
		// The spirits' places follow red 1, green 2 and blue 4 as bits. For example, yellow at 3
		// mixes red and green, and white at 7 mixes all three.
		gameManager.AddComponent<MobSpawner>().prefabLightSpirits = new GameObject[] {
			Spirit<BlackLightSpirit>(), Spirit<RedLightSpirit>(), Spirit<GreenLightSpirit>(), Spirit<YellowLightSpirit>(),
			Spirit<BlueLightSpirit>(), Spirit<MajentaLightSpirit>(), Spirit<CyanLightSpirit>(), Spirit<WhiteLightSpirit>()
		};
		// The order of these two sources matters: Show numbers them source 1 and source 2 by their
		// order in GetComponents.
		gameManager.AddComponent<AudioSource>(); // good hit
		gameManager.AddComponent<AudioSource>(); // bad hit

		GameObject controller = new GameObject("First Person Controller");
		controller.transform.position = new Vector3(0f, 1f, 0f);
		controller.AddComponent<CharacterMotor>();
		controller.AddComponent<MouseLook>();
		controller.AddComponent<FPSInputController>();
		// Positions are set as world values here, so the camera sits at 1.8 while the controller
		// is at 1.
		GameObject camera = Child("Main Camera", controller);
		camera.transform.position = new Vector3(0f, 1.8f, 0f);
		// The camera has a MouseLook of its own, and the facing printed by Show comes from the
		// camera's own angles.
		camera.AddComponent<MouseLook>();
		// Both branches are stored as Controls, so the lightBall prefab below is set the same way
		// for either control scheme.
		Controls controls = altControls ? camera.AddComponent<AltControls>() : camera.AddComponent<Controls>();
		GameObject lightGun = Child("Light Gun", camera);
		lightGun.AddComponent<AudioSource>();
		Child("RedLight", lightGun).AddComponent<Renderer>();
		Child("GreenLight", lightGun).AddComponent<Renderer>();
		Child("BlueLight", lightGun).AddComponent<Renderer>();

		GameObject lightBall = new GameObject("LightBall");
		lightBall.AddComponent<Renderer>();
		// The ball's radius is half the Collider default of 0.5, which the spirits keep.
		lightBall.AddComponent<Collider>().radius = 0.25f;
		lightBall.AddComponent<LightBall>();
		Child("Light", lightBall).AddComponent<Light>();
		controls.lightBall = Application.Prefab(lightBall);

		Gui gui = new GameObject("GUI").AddComponent<Gui>();
		gui.skin = Skin();
		// Skin() with no names gives an empty customStyles, so FindStyle on this skin always
		// returns null.
		gui.crossHair = Blank("crossHair");
	}

	private static GameObject Spirit<T>() where T : MonoBehaviour, new() {
		// The prefab is named after its colour type, such as "RedLightSpirit". Instantiate adds
		// "(Clone)" to the copies.
		GameObject spirit = new GameObject(typeof(T).Name);
		spirit.AddComponent<Renderer>();
		spirit.AddComponent<Collider>();
		spirit.AddComponent<LightSpirit>();
		spirit.AddComponent<T>();
		return Application.Prefab(spirit);
	}

	private static GameObject Child(string name, GameObject parent) {
		GameObject child = new GameObject(name);
		// The parent setter adds the child to the parent's children list. Copy and
		// GetComponentsInChildren reach children only through that list.
		child.transform.parent = parent.transform;
		return child;
	}

	private static GUISkin Skin(params string[] styleNames) {
		GUISkin skin = new GUISkin();
		// Each name becomes one GUIStyle, and FindStyle matches styles by name. A name not listed
		// here gives null.
		skin.customStyles = System.Array.ConvertAll(styleNames, name => new GUIStyle { name = name });
		return skin;
	}

	private static Texture Blank(string name) {
		// Only the name is kept, and it is what GUI.DrawTexture prints.
		return new Texture { name = name };
	}
}
