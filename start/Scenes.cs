using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Builds the objects each scene would hold, with the values its inspector would set, and
/// registers the builders by the names the scripts load. Art is left out and a sound is only a
/// name.
/// </summary>
public static class Scenes {

	public static void Register () {
		SceneManager.scenes["Main_Fier"] = MainFier;
		SceneManager.scenes["seen_fire play"] = FirePlay;
		SceneManager.scenes["Seen_player2"] = Player2;
	}

	static void MainFier () {
		var menu = new GameObject("Main Menu");
		var mainMenu = menu.AddComponent<MainMenu>();
		mainMenu.Skin = new GUISkin();
		mainMenu.ClipStart = new AudioClip { name = "start" };
		mainMenu.ClipExit = new AudioClip { name = "exit" };
		menu.AddComponent<AudioSource>();
		menu.AddComponent<MNGAds>();
		var buttons = menu.AddComponent<Buttons_Script>();
		UIButton("Start Game", buttons.StartGame);
		UIButton("Big Enemies", buttons.StartAnmeBig);
	}

	static void FirePlay () {
		Ship();
		var spawner = new GameObject("Spawner").AddComponent<GameSpawner_Script>();
		spawner.spawnposition = new Vector2(2.5f, 5.5f);

		var hazard = Body<fire_prev_Script>("fire_prev", 0.6f);
		hazard.speed = 5;
		spawner.fire = new fire_prev { fierAstroed = hazard.gameObject, count = 3, startwait = 1, spawnwaite = 0.5f, wavewait = 4 };

		var anme = Body<Anme_player_Script>("Anme_player", 0.8f);
		anme.speed = 1;
		anme.Health = 3;
		var anmeFier = Body<AnmeFier_Script>("AnmeFier", 0.2f);
		anmeFier.speed = 2;
		anme.AnmeFier = anmeFier.gameObject;
		anme.PEanmeplayer = Explosion<DestroyParticle>();
		spawner.anme = new Anme_player { AnmePlayer = anme.gameObject, count = 2, startwait = 2, spawnwait = 1, wavewait = 5 };

		var power = Body<Power_Script>("Power", 0.5f);
		power.speed = 2;
		spawner.power = new PowerUp { Power = power.gameObject, count = 1, startwait = 3, spawnwait = 1, wavewait = 8 };

		var anme1 = Body<Anme_player1_Script>("Anme_player1", 0.8f);
		anme1.speed = 2;
		spawner.anme1 = new Anme1 { Anmeplayer1 = anme1.gameObject, count = 2, startwait = 4, spawnwait = 1, wavewait = 6 };

		var anme2 = Body<Anme_player2_Script>("Anme_player2", 0.8f);
		anme2.speed = 2;
		var anmeFier2 = Body<AnmeFier2_Script>("AnmeFier2", 0.2f);
		anmeFier2.speed = 3;
		anme2.AnmeFier2 = anmeFier2.gameObject;
		anme2.PEanme2 = Explosion<DestroyParticle>();
		spawner.anme2 = new Anme2 { Anmeplayer2 = anme2.gameObject, count = 1, startwait = 5, spawnwait = 1, wavewait = 7 };

		var anme3 = Body<AnmePlayer3_Script>("AnmePlayer3", 0.8f);
		anme3.speed = 0.5f;
		anme3.boundaryanme3 = new Boundaryanme3 { mixX = -2.5f, maxX = 2.5f, mixY = 1, maxY = 4.5f };
		anme3.PEanme3 = Explosion<DestroyParticle>();
		spawner.anme3 = new Anme3 { Anmeplayer3 = anme3.gameObject, count = 1, startwait = 6, spawnwait = 1, wavewait = 10 };

		var score = new GameObject("Score Text");
		score.AddComponent<Text>().text = "0";
		score.AddComponent<TextScore_Script>();
		UIButton("Restart", Common().Replay);
	}

	static void Player2 () {
		Ship();
		var spawner = new GameObject("Spawner").AddComponent<GameSpawnerAnmeBig_Script>();
		spawner.spawnposition = new Vector2(2.5f, 5.5f);
		var big = Body<FierBig_Script>("AnmeBig", 1.5f);
		big.speed = 2;
		big.RS = 90;
		spawner.anmebig = new Anmebig { AnmeBig = big.gameObject, count = 2, startwait = 1, spawnwait = 1, wavewait = 4 };
		UIButton("Back", Common().ReplayAnmebig);
	}

	/// <summary>
	/// The ship 1.5 units above the bottom, with its three shots and its explosion.
	/// </summary>
	static void Ship () {
		var ship = Body<player_Script>("Player", 0.8f, false);
		ship.transform.position = new Vector2(0, -3.5f);
		ship.boundary = new Boundary { mixX = -2.7f, maxX = 2.7f, mixY = -4.5f, maxY = 0 };
		ship.FierPlayer = Shot();
		ship.FierPlayer.Up = true;
		ship.FierPlayerUpR = Shot();
		ship.FierPlayerUpR.UpR = true;
		ship.FierPlayerUpL = Shot();
		ship.FierPlayerUpL.UpL = true;
		ship.particalPlayer = Explosion<ParticlePower_Script>();
		ship.TimeRe = 0.5f;
		ship.Re = 0.2f;
	}

	static FierPlayer_Script Shot () {
		var shot = Body<FierPlayer_Script>("Fier Player", 0.2f);
		shot.speed = 8;
		shot.score = 5;
		return shot;
	}

	/// <summary>
	/// What both game scenes hold beside the ship and the spawner: MNG, and the collider round the
	/// play area that holds the spawn line. Returns the scene's Buttons_Script.
	/// </summary>
	static Buttons_Script Common () {
		new GameObject("MNG").AddComponent<MNG>().Skin = new GUISkin();
		var boundary = new GameObject("Boundary");
		boundary.AddComponent<Collider2D>().size = new Vector2(8, 13);
		boundary.AddComponent<DestroyBoundary_Script>();
		return new GameObject("Buttons").AddComponent<Buttons_Script>();
	}

	/// <summary>
	/// A moving body with a box collider, named and tagged alike; a prefab unless it is asked for
	/// in the scene.
	/// </summary>
	static T Body<T> (string tag, float size, bool prefab = true) where T : MonoBehaviour, new() {
		var body = new GameObject(tag, prefab) { tag = tag };
		body.AddComponent<Rigidbody2D>();
		body.AddComponent<Collider2D>().size = new Vector2(size, size);
		return body.AddComponent<T>();
	}

	static GameObject Explosion<T> () where T : MonoBehaviour, new() {
		var explosion = new GameObject("Explosion", true);
		explosion.AddComponent<T>();
		return explosion;
	}

	static void UIButton (string text, System.Action onClick) {
		var button = new GameObject(text).AddComponent<Button>();
		button.text = text;
		button.onClick = onClick;
	}
}
