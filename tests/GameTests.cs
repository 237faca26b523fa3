using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test a job, played through the start's scenes as the program plays them.
/// </summary>
public class GameTests {
	/// <summary>
	/// Receives the console from the constructor on, so Printed can count lines such as "sound:
	/// start" or "video ad shown".
	/// </summary>
	StringWriter output = new StringWriter();

	/// <summary>
	/// Each test is a fresh program with a best-score file of its own: the last test's scene is
	/// cleared before the game's statics are set as they start.
	/// </summary>
	public GameTests () {
		// A new temp file per test keeps one test's saved best score out of the next. Restart
		// leaves the file alone, so a score saved earlier in the same test survives it.
		PlayerPrefs.file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
		Restart();
		// Redirecting only after Restart keeps anything the clearing frame prints out of Printed's
		// counts.
		Console.SetOut(output);
	}

	static void Restart () {
		// Destroy with no delay makes each object due in the next frame. That frame also drops
		// invokes and coroutines whose owners left the scene.
		foreach (var go in Host.scene)
			Object.Destroy(go);
		Host.Frame();
		// The statics are reset after the clearing frame, so scripts that still run in that frame
		// cannot leave their own values behind.
		SharedValeo_Script.totalscor = 0;
		player_Script.Lost = false;
		MNG.Menu = false;
		// A paused test leaves timeScale at 0, and a frame at 0 moves no game time.
		Time.timeScale = 1;
		Application.quit = false;
		Advertisement.isInitialized = false;
		Input.touch = null;
		// Assigns each scene builder by its key, so registering again replaces the entries instead
		// of duplicating them.
		Scenes.Register();
	}

	static void Open (string scene) {
		SceneManager.LoadScene(scene);
		// Round(0.04 / 0.02) gives 2 frames. The first builds the scene at its end, and the second
		// runs the new scene's Start, updates and first OnGUI.
		Host.Run(0.04f);
	}

	/// <summary>
	/// Opens the game with its spawner stopped, and returns the spawner for its prefabs.
	/// </summary>
	static GameSpawner_Script OpenQuietGame () {
		Open("seen_fire play");
		var spawner = Object.FindObjectOfType<GameSpawner_Script>();
		// Once the spawner's object leaves the scene, its invokes and coroutines are removed. The
		// returned script keeps its prefab fields, which the tests clone.
		Object.Destroy(spawner.gameObject);
		Host.Frame();
		return spawner;
	}

	static void Click (string text) {
		// The first frame answers the click from Update or OnGUI, and a scene it loads is built at
		// that frame's end. The second frame starts that scene.
		GUI.click = text;
		Host.Frame();
		Host.Frame();
	}

	static List<GameObject> Tagged (string tag) {
		return Host.scene.Where(go => go.tag == tag).ToList();
	}

	static GameObject Put (GameObject prefab, float x, float y) {
		// Instantiate adds the clone to Host.scene. The clone copies the prefab's components
		// member by member, so it shares their object references.
		return Object.Instantiate(prefab, new Vector2(x, y), Quaternion.identity);
	}

	static void LoseShip (GameSpawner_Script spawner) {
		// A hazard put on the ship's starting point, (0, -3.5), overlaps it in the first physics
		// step.
		Put(spawner.fire.fierAstroed, 0, -3.5f);
		Host.Run(0.04f);
	}

	int Printed (string line) {
		// Trim also drops a trailing carriage return, so whole-line matches hold on either line
		// ending.
		return output.ToString().Split('\n').Count(l => l.Trim() == line);
	}

	[Fact]
	public void MainMenuShowsTheBestScorePlayOpensTheGameAndExitQuits () {
		PlayerPrefs.SetInt("Score", 40);
		Open("Main_Fier");
		Assert.Equal(new[] { "Space Fire", "40", "[Play]", "[Exit]" }, GUI.drawn);
		MNG.Menu = true;
		// These values are set so the test can see Play reset them.
		SharedValeo_Script.totalscor = 12;
		Click("Play");
		Assert.Equal(1, Printed("sound: start"));
		Assert.False(MNG.Menu);
		Assert.Equal(0, SharedValeo_Script.totalscor);
		Assert.Equal("seen_fire play", SceneManager.current);

		Open("Main_Fier");
		Click("Exit");
		Assert.Equal(1, Printed("sound: exit"));
		Assert.True(Application.quit);
	}

	[Fact]
	public void AdsAreShownOnEnteringTheMenuAndWhenTheShipIsLost () {
		Open("Main_Fier");
		Assert.True(Advertisement.isInitialized);
		Assert.Equal(5, Printed("video ad shown"));
		LoseShip(OpenQuietGame());
		Assert.Equal(10, Printed("video ad shown"));
	}

	[Fact]
	public void ShipGoesOneUnitAboveANearTouchIgnoresAFarOneAndStaysInItsBoundary () {
		OpenQuietGame();
		var ship = Object.FindObjectOfType<player_Script>().transform;
		Touch(0.5f, -4);
		// Touch (0.5, -4) maps to pixels (280, 80) and the ship is expected at (0.5, -3), one unit
		// higher. A touch at (0.5, 0) would put it at y 1, but the Boundary's maxY of 0 holds it
		// at 0.
		Assert.Equal((0.5f, -3f), (ship.position.x, ship.position.y));
		Touch(2.6f, -3);
		Assert.Equal((0.5f, -3f), (ship.position.x, ship.position.y));
		Touch(0.5f, -1.5f);
		Touch(0.5f, 0);
		Assert.Equal((0.5f, 0f), (ship.position.x, ship.position.y));
	}

	static void Touch (float x, float y) {
		// ScreenToWorldPoint uses 10 / 800 units per pixel, so one world unit is 80 pixels from
		// the screen centre (240, 400).
		Input.touch = new Touch { position = new Vector2(240 + x * 80, 400 + y * 80) };
		Host.Frame();
		Input.touch = null;
	}

	[Fact]
	public void VolleysGrowWithPowerUpsToTheFiveShotSpreadAndStayThere () {
		var spawner = OpenQuietGame();
		var ship = Object.FindObjectOfType<player_Script>().transform;
		Host.Run(0.5f);
		var volleys = new List<int>();
		for (int i = 0; i < 5; i++) {
			volleys.Add(Volley().Count);
			// Placed on the ship's starting point, the power-up overlaps the ship at once.
			Put(spawner.power.Power, 0, -3.5f);
		}
		Assert.Equal(new[] { 1, 2, 3, 3, 5 }, volleys);
		Host.Run(0.2f);
		var spread = Volley();
		Assert.Equal(5, spread.Count);
		Host.Frame();
		var velocities = spread.Select(shot => (shot.GetComponent<Rigidbody2D>().velocity.x, shot.GetComponent<Rigidbody2D>().velocity.y));
		// Sorting by x makes the check independent of the order the shots were spawned in.
		Assert.Equal(new[] { (-8f, 8f), (-8f, 8f), (0f, 8f), (8f, 8f), (8f, 8f) }, velocities.OrderBy(v => v.Item1));
	}

	static List<GameObject> Volley () {
		var before = Tagged("Fier Player");
		// Ten frames, compared by reference against the shots already present.
		Host.Run(0.2f);
		return Tagged("Fier Player").Except(before).ToList();
	}

	[Fact]
	public void ShotsScoreOnAnmePlayerAfterItsHealthOnAnmePlayer2AndAnmePlayer3ButPassAnmePlayer1 () {
		var spawner = OpenQuietGame();
		var anme = Put(spawner.anme.AnmePlayer, 2, 2);
		for (int hit = 1; hit <= 3; hit++) {
			Assert.Contains(anme, Host.scene);
			Shoot(1);
			// Shots are built with score 5 in Scenes, so three hits should give 5, 10 and 15.
			Assert.Equal(5 * hit, SharedValeo_Script.totalscor);
		}
		Assert.DoesNotContain(anme, Host.scene);
		foreach (var prefab in new[] { spawner.anme2.Anmeplayer2, spawner.anme3.Anmeplayer3 }) {
			var enemy = Put(prefab, 2, 2);
			Host.Frame();
			Shoot(1);
			Assert.DoesNotContain(enemy, Host.scene);
		}
		Assert.Equal(25, SharedValeo_Script.totalscor);
		// Three kills are expected, each leaving one DestroyParticle explosion.
		Assert.Equal(3, Host.scene.Count(go => go.GetComponent<DestroyParticle>() != null));

		var anme1 = Put(spawner.anme1.Anmeplayer1, 2, 2);
		Shoot(1);
		Assert.Contains(anme1, Host.scene);
		Assert.Equal(25, SharedValeo_Script.totalscor);

		var lastHit = Put(spawner.anme.AnmePlayer, 2, 2);
		// The change goes to this clone only; the prefab keeps Health 3.
		lastHit.GetComponent<Anme_player_Script>().Health = 1;
		Shoot(2);
		Assert.DoesNotContain(lastHit, Host.scene);
	}

	/// <summary>
	/// Fires that many player shots together from below an enemy at (2, 2), and lets them reach it.
	/// </summary>
	static void Shoot (int shots) {
		var shot = Object.FindObjectOfType<player_Script>().FierPlayer.gameObject;
		for (int i = 0; i < shots; i++)
			Put(shot, 2, 0.8f);
		// At speed 8 a shot can cover 1.6 units in these ten frames, rising from y 0.8 toward the
		// enemy at y 2.
		Host.Run(0.2f);
	}

	[Fact]
	public void SpawnerSendsEachOfTheSixKindsInWavesAlongTheSpawnLine () {
		Open("seen_fire play");
		var kinds = new[] { "fire_prev", "Anme_player", "Power", "Anme_player1", "Anme_player2", "AnmePlayer3" };
		var seen = new HashSet<GameObject>(Host.scene);
		var spawned = new List<GameObject>();
		// 550 frames are 11 seconds of game time.
		for (int frame = 0; frame < 550; frame++) {
			Host.Frame();
			// seen.Add is true only the first time an object is met, so each spawned object is
			// checked once, on its first frame.
			var fresh = Host.scene.Where(go => seen.Add(go) && kinds.Contains(go.tag)).ToList();
			Assert.All(fresh, go => Assert.True(go.transform.position.y == 5.5f && Math.Abs(go.transform.position.x) <= 2.5f));
			spawned.AddRange(fresh);
		}
		// Filtering kinds keeps their order, so equality means every one of the six kinds
		// appeared.
		Assert.Equal(kinds, kinds.Where(kind => spawned.Any(go => go.tag == kind)));
		Assert.Equal(6, spawned.Count(go => go.tag == "fire_prev"));
	}

	[Fact]
	public void EnemiesTheirShotsAndTheHazardSpeedUpWithTheScoreEachByItsOwnLadder () {
		var spawner = OpenQuietGame();
		var anme = spawner.anme.AnmePlayer.GetComponent<Anme_player_Script>();
		var anme2 = spawner.anme2.Anmeplayer2.GetComponent<Anme_player2_Script>();
		var prefabs = new[] { spawner.fire.fierAstroed, anme.gameObject, anme.AnmeFier, spawner.anme1.Anmeplayer1, anme2.gameObject, anme2.AnmeFier2 };
		// The bodies sit one unit apart. Twice that gap, 2, exceeds any pair's summed sizes, which
		// are at most 1.6, so they never overlap one another.
		var bodies = prefabs.Select((prefab, i) => Put(prefab, i - 2.5f, 3).GetComponent<Rigidbody2D>()).ToList();
		var ladders = new Dictionary<int, float[]> {
			{ 0, new[] { -5f, -1, -2, -2, -2, -3 } },
			{ 120, new[] { -8f, -3, -4, -5, -5, -6 } },
			{ 700, new[] { -10f, -6, -7, -8, -8, -9 } },
		};
		foreach (var ladder in ladders) {
			SharedValeo_Script.totalscor = ladder.Key;
			Host.Run(0.04f);
			Assert.Equal(ladder.Value, bodies.Select(body => body.velocity.y));
		}
	}

	[Fact]
	public void AnmePlayerFiresOneShotASecondAndAnmePlayer2APair () {
		var spawner = OpenQuietGame();
		var anme2 = Put(spawner.anme2.Anmeplayer2, 2, 3);
		Put(spawner.anme.AnmePlayer, -2, 3);
		Host.Run(1.02f);
		Assert.Single(Tagged("AnmeFier"));
		var pair = Tagged("AnmeFier2").Select(shot => shot.transform.position.x - anme2.transform.position.x).OrderBy(x => x);
		// The tolerance absorbs float error in the positions.
		Assert.Equal(new[] { -0.2f, 0.2f }, pair, (a, b) => Math.Abs(a - b) < 0.001f);
		Host.Run(1f);
		Assert.Equal(2, Tagged("AnmeFier").Count);
		Assert.Equal(4, Tagged("AnmeFier2").Count);
	}

	[Fact]
	public void AnmePlayer3MovesFromTheShipsPositionStaysInItsBoxAndFallsOnceTheShipIsLost () {
		var spawner = OpenQuietGame();
		var anme3 = Put(spawner.anme3.Anmeplayer3, 2, 5.5f);
		var body = anme3.GetComponent<Rigidbody2D>();
		Host.Run(0.04f);
		Assert.Equal((0f, -1.75f), (body.velocity.x, body.velocity.y));
		Host.Run(3);
		// The lower bound allows one frame's move at 1.75 units a second below the box's minY of
		// 1.
		Assert.InRange(anme3.transform.position.y, 1 - 1.75f * Host.Step, 4.5f);
		LoseShip(spawner);
		Assert.Equal((0f, -0.5f), (body.velocity.x, body.velocity.y));
	}

	[Fact]
	public void AHostileTouchLosesTheShipAndMngOffersReplayAndMainMenu () {
		var spawner = OpenQuietGame();
		LoseShip(spawner);
		Assert.Null(Object.FindObjectOfType<player_Script>());
		Assert.Empty(Tagged("fire_prev"));
		Assert.NotNull(Object.FindObjectOfType<ParticlePower_Script>());
		Assert.True(player_Script.Lost);
		// Skipping two steps past the HUD's score label and menu button.
		Assert.Equal(new[] { "[Replay]", "[Main Menu]" }, GUI.drawn.Skip(2));
		SharedValeo_Script.totalscor = 30;
		Click("Replay");
		Assert.False(player_Script.Lost);
		Assert.Equal(0, SharedValeo_Script.totalscor);
		Assert.NotNull(Object.FindObjectOfType<player_Script>());

		// Replay rebuilt the scene, so the live spawner is looked up again; this one is running.
		LoseShip(Object.FindObjectOfType<GameSpawner_Script>());
		Click("Main Menu");
		Assert.False(player_Script.Lost);
		Assert.Equal("Main_Fier", SceneManager.current);
	}

	[Fact]
	public void ScoreShowsInTheHudAndTheMenuButtonPausesAndResumes () {
		var spawner = OpenQuietGame();
		SharedValeo_Script.totalscor = 35;
		Host.Frame();
		Assert.Equal(new[] { "35", "[Button Menu]" }, GUI.drawn);
		Assert.Equal("35", Object.FindObjectOfType<Text>().text);
		var hazard = Put(spawner.fire.fierAstroed, 2, 3);
		Click("Button Menu");
		// With timeScale 0 a frame moves no time and runs no physics, but Update and OnGUI still
		// run. That is how the second click can resume the game.
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(new[] { "35", "[Button Menu]", "[Main Menu]", "[Exit]" }, GUI.drawn);
		float y = hazard.transform.position.y;
		Host.Run(0.5f);
		Assert.Equal(y, hazard.transform.position.y);
		Click("Button Menu");
		Assert.Equal(1, Time.timeScale);
		Host.Frame();
		Assert.True(hazard.transform.position.y < y);
	}

	[Fact]
	public void ABeatenBestScoreIsSavedAndTheMenuShowsItAfterARestart () {
		OpenQuietGame();
		SharedValeo_Script.totalscor = 45;
		Host.Frame();
		// The lower score follows the higher one; the saved best is expected to stay 45.
		SharedValeo_Script.totalscor = 20;
		Host.Frame();
		Assert.Equal(45, PlayerPrefs.GetInt("Score"));
		Restart();
		Open("Main_Fier");
		Assert.Equal("45", GUI.drawn[1]);
	}

	[Fact]
	public void BigEnemyModeSendsSpinningEnemiesThatDriftWithTheShipAndGoesBackToTheMenu () {
		Open("Main_Fier");
		Click("Big Enemies");
		Assert.Equal("Seen_player2", SceneManager.current);
		Touch(0.5f, -4);
		Host.Run(2.5f);
		var big = Tagged("AnmeBig");
		Assert.Equal(2, big.Count);
		Assert.All(big, go => Assert.Equal((1f, -2f), (go.GetComponent<Rigidbody2D>().velocity.x, go.GetComponent<Rigidbody2D>().velocity.y)));
		Assert.All(big, go => Assert.True(go.transform.rotation.angle > 0));
		Click("Back");
		Assert.Equal("Main_Fier", SceneManager.current);
	}

	[Fact]
	public void UiButtonsStartGameAndReplayZeroTheScoreAndOpenTheGame () {
		Open("Main_Fier");
		SharedValeo_Script.totalscor = 9;
		Click("Start Game");
		Assert.Equal("seen_fire play", SceneManager.current);
		Assert.Equal(0, SharedValeo_Script.totalscor);
		var ship = Object.FindObjectOfType<player_Script>();
		SharedValeo_Script.totalscor = 9;
		Click("Restart");
		// Restart rebuilds the scene, so a new ship instance is expected.
		Assert.NotSame(ship, Object.FindObjectOfType<player_Script>());
		Assert.Equal(0, SharedValeo_Script.totalscor);
	}

	[Fact]
	public void WhatLeavesThePlayAreaIsDestroyedAndAnExplosionLastsOneSecond () {
		var spawner = OpenQuietGame();
		// The Boundary's box spans y from -6.5 to 6.5. The shot starts inside it and the test
		// expects it to be gone after leaving it.
		var shot = Put(Object.FindObjectOfType<player_Script>().FierPlayer.gameObject, 2, 6);
		var explosion = Put(spawner.anme.AnmePlayer.GetComponent<Anme_player_Script>().PEanmeplayer, 0, 0);
		Host.Run(0.96f);
		Assert.DoesNotContain(shot, Host.scene);
		Assert.Contains(explosion, Host.scene);
		// Three more frames take the explosion just past one second.
		Host.Run(0.06f);
		Assert.DoesNotContain(explosion, Host.scene);
	}

	[Fact]
	public void StartPlaysFromTypedCommands () {
		// "wait 0.1" runs 5 frames, and "fly" is not a command, so it prints the usage line. The
		// end of input ends Main's loop.
		Console.SetIn(new StringReader("click Play\nwait 0.1\nscreen\nfly\n"));
		Program.Main();
		Assert.Contains("scene: seen_fire play\ngui: 0 | [Button Menu]\nui: 0 | [Restart]\n  Player (Player) (0.00, -3.50)", output.ToString());
		Assert.Contains("commands: wait SECONDS | touch X Y | release | click TEXT | screen", output.ToString());
	}
}
