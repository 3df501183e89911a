// The start: does the host's part that Unity does for the game. It builds the objects that the
// MainScreen and InGame levels hold, with the scripts as their components, runs frames with touches,
// keys and contacts as the player's input, and prints what comes back.
using System;
using UnityEngine;

/// <summary>
/// Objects are made inactive so that scripts added to them wake only once SetActive(true) is
/// called, after their fields are set.
/// </summary>
static class Program {
	static GameObject Make(string name) {
		var go = new GameObject(name);
		go.SetActive(false);
		return go;
	}

	static GameObject Audio(string name) {
		var go = Make(name);
		go.AddComponent<AudioSource>();
		go.AddComponent<AudioInGame>().clips = new[] { new AudioClip { name = "click" }, new AudioClip { name = "click2" } };
		go.SetActive(true);
		return go;
	}

	/// <summary>
	/// Sends a full tap, then runs a frame so that whatever the tap starts can happen.
	/// </summary>
	static void Touch(GameObject button) {
		button.SendMessage("OnTouchBegan");
		button.SendMessage("OnTouchEnded");
		button.SendMessage("OnTouchEndedAnyWhere");
		Engine.Frame();
	}

	static void Main() {
		// MainScreen
		Audio("AudioController");
		var classic = Make("PlayClassic");
		classic.AddComponent<GUITexture>();
		classic.AddComponent<ControlPlayClassic>();
		classic.SetActive(true);
		Engine.Frame();
		Touch(classic);
		Console.WriteLine("mode " + PlayerPrefs.GetString("GameMode") + ", level asked for: " + Application.loadedLevelName);

		// InGame
		Engine.Reset();
		// InGame is built from nothing, so the mode it reads is set here directly.
		PlayerPrefs.SetString("GameMode", "Classic");
		Audio("AudioController");
		var manager = Audio("GameManagement");
		// Audio left the object active, so it is switched off again; otherwise ManagerGameControll
		// would wake before lifePlayer and playerPrefab are set.
		manager.SetActive(false);
		var game = manager.AddComponent<ManagerGameControll>();
		game.lifePlayer = 3;
		game.playerPrefab = Make("PlayerPrefab");
		// Instantiate copies the tag, so the spawned player carries "player" as well.
		game.playerPrefab.tag = "player";
		game.playerPrefab.AddComponent<Collider>();
		var hero = game.playerPrefab.AddComponent<ControlPlayer>();
		hero.hp = 300;
		hero.damage = 50;
		game.playerPrefab.SetActive(true);
		manager.SetActive(true);
		game.SendMessage("OnSpawnNewPlayer");
		var vibrate = Make("VirateController");
		vibrate.AddComponent<VibrateControlInGAme>();
		vibrate.SetActive(true);

		var music = Audio("BackgroundMusic");
		music.GetComponent<AudioSource>().clip = new AudioClip { name = "music" };
		music.GetComponent<AudioSource>().Play();
		var menu = Make("PauseMenu");
		menu.SetActive(true);
		var pauseButton = Make("PauseButton");
		// A 64-pixel square at the origin, so the touch at (10, 10) further down lands on it.
		pauseButton.AddComponent<GUITexture>().pixelInset = new Rect(0, 0, 64, 64);
		pauseButton.AddComponent<AudioSource>();
		var pause = pauseButton.AddComponent<PauseGame>();
		pause.pauseMenu = menu;
		pause.audioBG = music;
		pauseButton.SetActive(true);
		var resume = Make("Resume");
		// Set before SetActive, so the buttons switch on and off together with the menu.
		resume.transform.parent = menu.transform;
		resume.AddComponent<GUITexture>();
		resume.AddComponent<ControlResumeButton>().pauseButton = pauseButton;
		resume.SetActive(true);
		var exit = Make("Exit");
		exit.transform.parent = menu.transform;
		exit.AddComponent<GUITexture>();
		var quit = exit.AddComponent<ControlExitButton>();
		quit.pauseButton = pauseButton;
		quit.gameManager = game;
		exit.SetActive(true);

		var item = Make("Coin");
		item.AddComponent<Collider>();
		var point = item.AddComponent<ControllItemPoint>();
		point.type = "coin";
		point.score = 5;
		point.graphic = Make("CoinGraphic");
		point.graphic.transform.parent = item.transform;
		point.graphic.AddComponent<Renderer>();
		point.graphic.AddComponent<AnimationItems>();
		point.graphic.SetActive(true);
		item.SetActive(true);
		var food = Make("Food");
		food.AddComponent<ControlHeathItem>();
		food.SetActive(true);
		var enemy = Make("Creep");
		enemy.AddComponent<ControlEnemy>().moveZ = 1;
		var body = Make("CreepBody");
		body.transform.parent = enemy.transform;
		body.AddComponent<ControlPhysicEnemy>();
		body.SetActive(true);
		enemy.SetActive(true);
		Engine.Frame();

		// game.player is the spawned copy, not playerPrefab, so contacts and hp are read from it.
		var player = game.player.GetComponent<ControlPlayer>();
		var contact = game.player.GetComponent<Collider>();
		item.SendMessage("OnTriggerEnter", contact);
		Console.WriteLine("collected " + game.itemPoint + ", scores " + game.scores);
		Engine.Frame();
		food.SendMessage("OnTriggerEnter", contact);
		Console.WriteLine("hp after the health item: " + player.hp);
		body.SendMessage("OnTriggerEnter", contact);
		Console.WriteLine("hp after the enemy: " + player.hp);
		Engine.Frames(50);

		Engine.Frame(new[] { new Touch { phase = TouchPhase.Began, position = new Vector2(10, 10) } });
		Engine.Frames(2);
		Console.WriteLine("paused: time scale " + Time.timeScale + ", music playing " + music.GetComponent<AudioSource>().isPlaying);
		Touch(resume);
		Engine.Frame();
		Console.WriteLine("resumed: time scale " + Time.timeScale + ", music playing " + music.GetComponent<AudioSource>().isPlaying);

		// The "m" key pauses the same way a touch on the pause button does.
		Engine.Frame(null, "m");
		Engine.Frames(2);
		// Only known now, because this is the player that was spawned.
		quit.playerController = player;
		Touch(exit);
		// The old player lasts past 10 frames, so 20 are run before it is checked.
		Engine.Frames(20);
		Console.WriteLine("quit: old player removed " + !player + ", new player hp " + game.player.GetComponent<ControlPlayer>().hp + ", scores " + game.scores);
	}
}
