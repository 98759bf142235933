/*
 * Runs one timed round: a countdown that starts at 60 seconds, random spawning of light spirits
 * through MobSpawner, and score keeping. Hits are reported back through GoodHitSpirit and
 * BadHitSpirit, which play effects and adjust time and score, while Gui reads the timer, the score
 * and the game-over flag every frame. When the timer runs out, spawning and each player input
 * component are switched off once and the cursor is shown again.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {
	protected float gameTimer;
	protected float spawnTimer;
	protected int playerScore;
	/// <summary>
	/// Once this is set, Update returns immediately, which freezes the timer and spawning.
	/// </summary>
	protected bool gameOver;
	protected MobSpawner mobSpawner;
	protected GameObject firstPersonController;
	protected GameObject mainCamera;
	protected AudioSource soundGoodHit;
	protected AudioSource soundBadHit;
	public GameObject explosion;
	
	// Use this for initialization
	private void Start () {
		Utils.Init(this);
		gameTimer = 60;
		spawnTimer = 4;
		playerScore = 0;
		mobSpawner = this.gameObject.GetComponent<MobSpawner>();
		firstPersonController = GameObject.Find("First Person Controller");
		mainCamera = GameObject.Find("Main Camera");
		// Expects at least two AudioSources on this object: the first for good hits and the second
		// for bad hits.
		AudioSource[] audios = this.gameObject.GetComponents<AudioSource>();
		soundGoodHit = audios[0];
		soundBadHit = audios[1];
		Screen.showCursor = false;
    }
    
    // Update is called once per frame
    private void Update () {
		if (gameOver) {
			return;
		}
		gameTimer -= Time.deltaTime;
		spawnTimer -= Time.deltaTime;
		if (gameTimer <= 0) {
			gameOver = true;
			mobSpawner.enabled = false;
			firstPersonController.GetComponent<CharacterMotor>().enabled = false;
			firstPersonController.GetComponent<MouseLook>().enabled = false;
			firstPersonController.GetComponent<FPSInputController>().enabled = false;
			mainCamera.GetComponent<MouseLook>().enabled = false;
			// AltControls is checked first because, as a subclass, it would also be returned by a
			// lookup for Controls.
			if (mainCamera.GetComponent<AltControls>()) {
				mainCamera.GetComponent<AltControls>().enabled = false;
			}
			else {
				mainCamera.GetComponent<Controls>().enabled = false;
			}
			Screen.showCursor = true;
		}
		if (spawnTimer <= 0) {
			// Picks a uniformly random member of LightColor; the spawner indexes its prefab array
			// by the enum's numeric value.
			int lightColorCount = System.Enum.GetValues(typeof(LightColor)).Length;
            int lightColorNum = Mathf.FloorToInt(Random.value * lightColorCount);
			LightColor lightColor = (LightColor)System.Enum.GetValues(typeof(LightColor)).GetValue(lightColorNum);
			mobSpawner.SpawnMob(lightColor);
			// The next spawn comes 2 to 6 seconds later.
			spawnTimer = 2 + Random.value * 4;
		}
	}

	public void GoodHitSpirit(LightSpirit oLightSpirit) {
		// Score rewards the remaining time, rounded up: with 12.3 seconds left, a hit scores 13
		// points and the clock rises to 17.3.
		playerScore += Mathf.CeilToInt(gameTimer);
		gameTimer += 5;
		GameObject obj = (GameObject) Instantiate(explosion);
		obj.transform.position = oLightSpirit.gameObject.transform.position;
		obj.particleSystem.startColor = Utils.lightColorsColors[oLightSpirit.GetLightColor()];
		soundGoodHit.Play();
		Destroy(oLightSpirit.gameObject);
		Destroy(obj, 2f);
	}

	/// <summary>
	/// Plays the miss effect at the ball's position in the ball's color; the spirit, the score and
	/// the clock are left unchanged.
	/// </summary>
	public void BadHitSpirit(LightBall oLightBall) {
		GameObject obj = (GameObject) Instantiate(explosion);
		obj.transform.position = oLightBall.gameObject.transform.position;
		obj.particleSystem.startColor = Utils.lightColorsColors[oLightBall.GetLightColor()];
		soundBadHit.Play();
		Destroy(obj, 2f);
	}

	public float GetGameTimer() {
		return gameTimer;
	}

	public bool GetGameOver() {
		return gameOver;
	}

	public int GetPlayerScore() {
		return playerScore;
	}
}
