// One test for each part of the game, played through the player's scenes and commands. The engine
// stand-in keeps static state, as Unity does: the tests run one at a time.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests {
	private static void NewGame(bool altControls) {
		Player.Start(altControls);
		Player.Command("click 512 344");
	}

	private static GameObject Last(string name) {
		return Application.scene.FindLast(o => o.name == name);
	}

	private static Color Colour(string name) {
		return Last(name).renderer.material.color;
	}

	private static GameObject Spawn(LightColor color) {
		GameObject.Find("GameManager").GetComponent<MobSpawner>().SpawnMob(color);
		Player.Command("wait 0");
		return Last(color + "LightSpirit(Clone)");
	}

	// Turns the view onto the target with the mouse, fires, and returns the screen once the ball has flown.
	private static string Shoot(GameObject target, out GameObject ball) {
		Transform camera = GameObject.Find("Main Camera").transform;
		Vector3 d = target.transform.position - camera.position;
		double yaw = Math.Atan2(d.x, d.z) * 180 / Math.PI, pitch = Math.Atan2(d.y, Math.Sqrt(d.x * d.x + d.z * d.z)) * 180 / Math.PI;
		Player.Command(string.Format(CultureInfo.InvariantCulture, "turn {0} {1}", yaw - camera.eulerAngles.y, pitch + camera.eulerAngles.x));
		Player.Command("click 512 384");
		ball = Last("LightBall(Clone)");
		return Player.Command("wait 0.6");
	}

	[Fact]
	public void MainMenuStartsANewGameOrQuits() {
		StringWriter output = new StringWriter();
		Console.SetIn(new StringReader("dance\nclick 512 464\nwait 1\n"));
		Console.SetOut(output);
		Player.Main(new string[0]);
		string text = output.ToString();
		Assert.Contains("label \"Light Spirits\"", text);
		Assert.Contains("©2015 SyleLia", text);
		Assert.Contains("unknown command: dance", text);
		Assert.EndsWith("the game has quit\n\n", text);

		NewGame(true);
		Assert.NotNull(GameObject.Find("GameManager"));
	}

	[Fact]
	public void HowToPlayPagesThroughTheHelp() {
		Player.Start(true);
		Assert.Contains("\"Story\"", Player.Command("click 512 400"));
		Assert.Contains("\"How to use the Light Gun\"", Player.Command("click 884 700"));
		string last = Player.Command("click 884 700");
		Assert.Contains("texture parchment", last);
		Assert.DoesNotContain("\"Next\"", last);
		Assert.Contains("\"How to use the Light Gun\"", Player.Command("click 600 700"));
		Assert.Contains("\"New game\"", Player.Command("click 100 700"));
	}

	[Fact]
	public void TitleCameraCirclesTheMenu() {
		Player.Start(true);
		Vector3 before = GameObject.Find("Main Camera").transform.position;
		Player.Command("wait 10");
		Vector3 after = GameObject.Find("Main Camera").transform.position;
		double radius = Math.Sqrt(before.x * before.x + before.z * before.z);
		Assert.Equal(before.y, after.y);
		Assert.Equal(radius, Math.Sqrt(after.x * after.x + after.z * after.z), 3);
		Assert.Equal(2 * radius * Math.Sin(15 * Math.PI / 180), (after - before).magnitude, 1); // 3 degrees a second
	}

	[Fact]
	public void RoundCountsDownAndSpawnsSpirits() {
		NewGame(true);
		string screen = Player.Command("wait 0");
		Assert.Contains("texture crossHair", screen);
		Assert.Contains("\"Score : 0\"", screen);
		Assert.Contains("\"60\"", screen);
		Func<int> spirits = () => Application.scene.Count(o => o.GetComponent<LightSpirit>() != null);
		Player.Command("wait 3.9");
		Assert.Equal(0, spirits());
		Player.Command("wait 0.2");
		Assert.Equal(1, spirits());
		Player.Command("wait 1.8");
		Assert.Equal(1, spirits());
		Assert.Contains("\"50\"", Player.Command("wait 4.2"));
		Assert.InRange(spirits(), 2, 3);
	}

	[Fact]
	public void EachSpiritMovesInItsOwnWay() {
		NewGame(true);
		LightColor[] colors = (LightColor[]) Enum.GetValues(typeof(LightColor));
		GameObject[] spirits = Array.ConvertAll(colors, Spawn);
		var frames = colors.ToDictionary(c => c, c => new List<(Vector3 p, float yaw, float alpha, bool hittable)>());
		for (int i = 0; i < 500; i++) {
			Player.Command("wait 0.02");
			for (int s = 0; s < spirits.Length; s++) {
				Transform t = spirits[s].transform;
				frames[colors[s]].Add((t.position, t.eulerAngles.y, spirits[s].renderer.material.color.a, spirits[s].GetComponent<Collider>().enabled));
			}
		}
		var steps = frames.ToDictionary(f => f.Key, f => f.Value.Zip(f.Value.Skip(1)).ToList());
		foreach (LightColor fading in new[] { LightColor.Black, LightColor.White }) {
			Assert.All(frames[fading], f => Assert.Equal(f.alpha == 1f, f.hittable));
			Assert.Contains(frames[fading], f => f.hittable);
			Assert.Contains(frames[fading], f => f.alpha > 0f && f.alpha < 1f);
		}
		Func<Vector3, double> fromCentre = p => Math.Sqrt(p.x * p.x + p.z * p.z);
		Assert.All(frames[LightColor.Red], f => Assert.Equal(fromCentre(frames[LightColor.Red][0].p), fromCentre(f.p), 3));
		Assert.NotEqual(frames[LightColor.Red][0].p, frames[LightColor.Red][499].p);
		foreach (LightColor crossing in new[] { LightColor.Green, LightColor.Yellow }) {
			Assert.All(frames[crossing], f => Assert.True(Math.Abs(f.p.x) <= 12f && Math.Abs(f.p.z) <= 12f));
			Assert.Contains(steps[crossing], s => Math.Abs(s.Second.p.x - s.First.p.x) > 12f || Math.Abs(s.Second.p.z - s.First.p.z) > 12f);
		}
		Assert.Contains(steps[LightColor.Blue], s => s.First.p.y < -1.9f && s.Second.p.y == 10f);
		Assert.Contains(steps[LightColor.Cyan], s => s.Second.p.y > s.First.p.y);
		Assert.Contains(steps[LightColor.Cyan], s => s.Second.p.y == s.First.p.y);
		Assert.Contains(steps[LightColor.Cyan], s => s.Second.p.y < s.First.p.y);
		Assert.Contains(steps[LightColor.Majenta], s => s.Second.p.Equals(s.First.p) && s.Second.yaw != s.First.yaw);
		Assert.Contains(steps[LightColor.Majenta], s => !s.Second.p.Equals(s.First.p) && s.Second.yaw == s.First.yaw);
	}

	[Fact]
	public void LightGunWithKeysAndWheel() {
		NewGame(true);
		Player.Command("wheel -1");
		Assert.Equal(Utils.lightColorsColors[LightColor.Red], Colour("RedLight"));
		Assert.Equal(Utils.lightColorsColors[LightColor.Green], Colour("GreenLight"));
		Assert.Equal(Utils.lightColorsColors[LightColor.Blue], Colour("BlueLight"));
		Player.Command("press Alpha2");
		Assert.Equal(Utils.lightColorsColors[LightColor.Black], Colour("GreenLight"));
		Player.Command("wheel 1");
		Assert.Equal(Utils.lightColorsColors[LightColor.Black], Colour("RedLight"));
		Assert.Equal(Utils.lightColorsColors[LightColor.Green], Colour("GreenLight"));
		Player.Command("turn 90 0");
		Assert.Contains("sound: Light Gun source 1", Player.Command("click 512 384"));
		Assert.Equal(Utils.lightColorsColors[LightColor.Cyan], Colour("LightBall(Clone)"));
		Vector3 from = Last("LightBall(Clone)").transform.position;
		Player.Command("wait 0.1");
		Vector3 moved = Last("LightBall(Clone)").transform.position - from;
		Assert.True(moved.x > 2f && Math.Abs(moved.z) < 0.01f);
	}

	[Fact]
	public void LightGunWithMouseButtons() {
		NewGame(false);
		Player.Command("hold Mouse1");
		Player.Command("hold LeftShift");
		Assert.Equal(Utils.lightColorsColors[LightColor.Blue], Colour("BlueLight"));
		Player.Command("press Space");
		Assert.Equal(Utils.lightColorsColors[LightColor.Cyan], Colour("LightBall(Clone)"));
		Player.Command("release Mouse1");
		Player.Command("release LeftShift");
		Player.Command("hold Mouse0");
		Player.Command("hold Mouse2");
		Player.Command("press Space");
		Player.Command("release Mouse0");
		Player.Command("release Mouse2");
		Assert.Equal(Utils.lightColorsColors[LightColor.Yellow], Colour("LightBall(Clone)"));
	}

	[Fact]
	public void HitsScoreOnlyWithTheComplementaryColour() {
		NewGame(true);
		GameManager gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
		Player.Command("press Alpha1");
		Player.Command("press Alpha2");
		Player.Command("press Alpha3");
		GameObject fading = Spawn(LightColor.Black);
		GameObject ball;
		Assert.DoesNotContain("sound: GameManager", Shoot(fading, out ball));
		Assert.Contains(fading, Application.scene);
		Assert.Contains(ball, Application.scene);

		Player.Command("press Alpha1");
		Player.Command("press Alpha3");
		GameObject spirit = Spawn(LightColor.Majenta);
		float timer = gameManager.GetGameTimer();
		string screen = Shoot(spirit, out ball);
		Assert.Contains("sound: GameManager source 1", screen);
		Assert.DoesNotContain(spirit, Application.scene);
		Assert.DoesNotContain(ball, Application.scene);
		Assert.InRange(gameManager.GetPlayerScore(), Mathf.CeilToInt(timer) - 1, Mathf.CeilToInt(timer));
		Assert.InRange(gameManager.GetGameTimer(), timer + 4f, timer + 5f);
		Assert.Equal(Utils.lightColorsColors[LightColor.Majenta], Last("Explosion(Clone)").particleSystem.startColor);

		int score = gameManager.GetPlayerScore();
		Player.Command("press Alpha1");
		spirit = Spawn(LightColor.Majenta);
		Assert.Contains("sound: GameManager source 2", Shoot(spirit, out ball));
		Assert.Contains(spirit, Application.scene);
		Assert.DoesNotContain(ball, Application.scene);
		Assert.Equal(score, gameManager.GetPlayerScore());
		Assert.Equal(Utils.lightColorsColors[LightColor.Yellow], Last("Explosion(Clone)").particleSystem.startColor);
		Player.Command("wait 2");
		Assert.Null(Last("Explosion(Clone)"));
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void GameOverStopsThePlayAndGoesBackToTheMenu(bool altControls) {
		NewGame(altControls);
		string screen = Player.Command("wait 60");
		Assert.Contains("\"GAME OVER\"", screen);
		Assert.Contains("\"Your score is : 0\"", screen);
		Assert.Contains("cursor shown", screen);
		GameObject controller = GameObject.Find("First Person Controller");
		Assert.False(controller.GetComponent<CharacterMotor>().enabled || controller.GetComponent<MouseLook>().enabled
			|| controller.GetComponent<FPSInputController>().enabled || GameObject.Find("GameManager").GetComponent<MobSpawner>().enabled);
		Transform camera = GameObject.Find("Main Camera").transform;
		Assert.False(camera.GetComponent<Controls>().enabled || camera.GetComponent<MouseLook>().enabled);
		int spirits = Application.scene.Count(o => o.GetComponent<LightSpirit>() != null);
		Player.Command("turn 30 0");
		Assert.Equal(new Vector3(), camera.eulerAngles);
		Player.Command("wait 10");
		Assert.Equal(spirits, Application.scene.Count(o => o.GetComponent<LightSpirit>() != null));
		Assert.Contains("\"New game\"", Player.Command("click 512 464"));
	}
}
