/*
 * Draws the in-game interface from GameManager's state on each GUI pass. During play it shows a
 * crosshair, the score and the rounded-up timer; once the timer runs out, it shows a game-over
 * panel with the final score and a button that loads the menu scene.
 */
using UnityEngine;

public class Gui : MonoBehaviour {
	protected GameManager gameManager;
	public GUISkin skin;
	public Texture crossHair;
	// Use this for initialization
	void Start () {
		// Requires an object named GameManager that carries that component in the scene.
		gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnGUI() {
		GUI.skin = skin;
		if (gameManager.GetGameOver()) {
			GUI.Label(new Rect(Screen.width / 2 - 300, Screen.height / 2 - 20, 600, 40), "GAME OVER", skin.label);
			GUI.Label(new Rect(Screen.width / 2 - 300, Screen.height / 2 + 20, 600, 40), "Your score is : " + gameManager.GetPlayerScore(), skin.label);
			if (GUI.Button(new Rect(Screen.width / 2 - 120, Screen.height / 2 + 60, 240, 40), "Back to main menu", skin.button)) {
				Application.LoadLevel("menu");
			}
		}
		else {
			GUI.DrawTexture(new Rect(Screen.width / 2 - 32, Screen.height / 2 - 32, 64, 64), crossHair);
			GUI.Label(new Rect(20, 40, 240, 40), "Score : " + gameManager.GetPlayerScore(), skin.label);
			// Rounded up so the display reads 1 until the timer actually reaches 0; for example,
			// 0.4 shows as 1.
			int displayTimer = Mathf.CeilToInt(gameManager.GetGameTimer());
			GUI.Label(new Rect(Screen.width / 2 - 120, 40, 240, 40), displayTimer.ToString(), skin.label);
		}
	}
}
