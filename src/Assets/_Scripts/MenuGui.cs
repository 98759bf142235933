/*
 * Draws the main menu and a three-page help screen with immediate-mode GUI, switching between them
 * with helpOpened. The menu can start the game scene, open help or quit. The help view covers the
 * screen, shows the page selected by pageNum, and offers back, previous and next buttons.
 */
using UnityEngine;

public class MenuGui : MonoBehaviour {
	/// <summary>
	/// Index of the last help page; pages run from 0 to 2.
	/// </summary>
	protected int pageMax = 2;
	protected int pageNum;
	public GUISkin skin;
	public Texture parchment;
	public Texture blackScreen;
	/// <summary>
	/// False shows the menu and true shows the help pages.
	/// </summary>
	protected bool helpOpened;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// This runs for each GUI event, and a button returns true only on the event that completes a
	/// click, so each action fires once per click.
	/// </summary>
	void OnGUI() {
		GUI.skin = skin;
		if (!helpOpened) {
			
			// The title is drawn twice, 2 pixels apart, with the title style beneath the titleSub
			// style.
			GUI.Label(new Rect(Screen.width / 2 - 240, 82, 480, 80), "Light Spirits", skin.FindStyle("title"));
			GUI.Label(new Rect(Screen.width / 2 - 240, 80, 480, 80), "Light Spirits", skin.FindStyle("titleSub"));
			if (GUI.Button(new Rect(Screen.width / 2 - 120, Screen.height / 2 - 60, 240, 40), "New game", skin.button)) {
				// Loads the scene named "game".
				Application.LoadLevel("game");
			}
			if (GUI.Button(new Rect(Screen.width / 2 - 120, Screen.height / 2, 240, 40), "How to play", skin.button)) {
				helpOpened = true;
			}
			if (GUI.Button(new Rect(Screen.width / 2 - 120, Screen.height / 2 + 60, 240, 40), "Quit game", skin.button)) {
				Application.Quit();
			}
			GUI.Label(new Rect(Screen.width / 2 - 300, Screen.height - 160, 600, 160), "©2015 SyleLia\nFor Ludum Dare #32 - Compo\n\"Un unconventional weapon\"", skin.label);
		}
		else {
			// A full-screen texture hides everything behind the help pages.
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), blackScreen);
			// Only pages 0 to 2 have content, matching the range the buttons below allow.
			switch (pageNum) {
				case 0:
					GUI.Label(new Rect(Screen.width / 2 - 300, 40, 600, 80), "Story", skin.FindStyle("titleSub"));
					GUI.Label(new Rect(20, 150, Screen.width / 2 - 40, 80), "The light spirits make one with the power of the light and then ascend once they reach absolute unity with all light waves.", skin.FindStyle("paragraph"));
					GUI.Label(new Rect(20, 300, Screen.width / 2 - 40, 80), "Some of them get stuck with only a few light waves absorbed and need help to feel complete. Some just need an extra push to implode into ascension.", skin.FindStyle("paragraph"));
					GUI.Label(new Rect(Screen.width / 2 + 20, 150, Screen.width / 2 - 40, 80), "This is when you get to use the Light Gun. Fire some light power with the correct color complement on the light spirits to help them take a step into a new form of existence.", skin.FindStyle("paragraph"));
					break;
				case 1:
					GUI.Label(new Rect(Screen.width / 2 - 300, 40, 600, 80), "How to use the Light Gun", skin.FindStyle("titleSub"));
					GUI.Label(new Rect(20, 150, Screen.width / 2 - 40, 80), "The light gun is a fine piece of hardware that can generate a ball of energy infused with light.\nWith the keys 1, 2 and 3, you can set which primary light colors to be used. You can also navigate through the different combinaisons with the mouse wheel.", skin.FindStyle("paragraph"));
					GUI.Label(new Rect(Screen.width / 2 + 20, 150, Screen.width / 2 - 40, 80), "To help the light sprits ascend, you need to complete their color using the right combinaison.\nOn the page is a copy of an old parchment explaining how complementarity works in light waves.", skin.FindStyle("paragraph"));
					break;
				case 2:
					GUI.Label(new Rect(Screen.width / 2 - 300, 40, 600, 80), "Complementarity of light colors", skin.FindStyle("titleSub"));
					GUI.DrawTexture(new Rect(Screen.width / 2 - 256, 120, 512, 512), parchment);
					break;
			}
			if (GUI.Button(new Rect(20, Screen.height - 80, 240, 40), "Back to main menu", skin.button)) {
				// pageNum is kept, so reopening help returns to the last page viewed.
				helpOpened = false;
			}
			// Previous appears only above page 0 and Next only below pageMax, which keeps pageNum
			// between 0 and 2 without any clamping.
			if (pageNum > 0) {
				if (GUI.Button(new Rect(Screen.width - 520, Screen.height - 80, 240, 40), "Previous", skin.button)) {
					pageNum --;
				}
			}
			if (pageNum < pageMax) {
				if (GUI.Button(new Rect(Screen.width - 260, Screen.height - 80, 240, 40), "Next", skin.button)) {
					pageNum ++;
				}
			}
		}
	}
}
