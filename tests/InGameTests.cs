using UnityEngine;
using Xunit;

public class InGameTests : SceneTest {
	private readonly AudioSource managerAudio;
	private readonly ManagerGameControll manager;
	private readonly ControlPlayer player;

	public InGameTests() {
		Audio("AudioController");
		managerAudio = Audio("GameManagement");
		manager = managerAudio.gameObject.AddComponent<ManagerGameControll>();
		// The prefab has 500 hp against the placed player's 100, so a fresh spawn can be told
		// apart.
		manager.playerPrefab = Make("PlayerPrefab", null, typeof(ControlPlayer));
		manager.playerPrefab.GetComponent<ControlPlayer>().hp = 500;
		manager.player = Make("Player", null, typeof(ControlPlayer), typeof(Collider));
		manager.player.tag = "player";
		player = manager.player.GetComponent<ControlPlayer>();
		player.hp = 100;
		// With 100 hp, a hit costs 30 and leaves 70, while a health item brings the player to 250.
		player.damage = 30;
		manager.lifePlayer = 3;
	}

	private (PauseGame, AudioSource, GameObject) PauseSetUp() {
		var bg = Audio("BackgroundMusic");
		bg.clip = new AudioClip { name = "music" };
		bg.Play();
		var pause = Make("Pause", null, typeof(GUITexture), typeof(AudioSource), typeof(PauseGame)).GetComponent<PauseGame>();
		// The touch at (10, 10) falls inside this 50 by 50 square.
		pause.GetComponent<GUITexture>().pixelInset = new Rect(0, 0, 50, 50);
		pause.audioBG = bg.gameObject;
		pause.pauseMenu = Make("PauseMenu");
		return (pause, bg, pause.pauseMenu);
	}

	/// <summary>
	/// The object is inactive while pauseButton is set by reflection, so the script wakes with it
	/// already set; T must have a public field of that name.
	/// </summary>
	private static T Button<T>(GameObject pauseButton) where T : MonoBehaviour, new() {
		var go = new GameObject(typeof(T).Name);
		go.SetActive(false);
		go.AddComponent<GUITexture>();
		typeof(T).GetField("pauseButton").SetValue(go.AddComponent<T>(), pauseButton);
		go.SetActive(true);
		return go.GetComponent<T>();
	}

	[Fact]
	public void PauseStopsTimeAndMusicAndResumeRestartsThem() {
		var (pause, music, menu) = PauseSetUp();
		var resume = Button<ControlResumeButton>(pause.gameObject);
		Engine.Frame(new[] { new Touch { phase = TouchPhase.Began, position = new Vector2(10, 10) } });
		Engine.Frames(2);
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(1f, menu.transform.position.x);
		Assert.False(music.isPlaying);

		resume.SendMessage("OnTouchEnded");
		Engine.Frames(2);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(0f, menu.transform.position.x);
		Assert.True(music.isPlaying);
		// Still 1, so resume continued the paused music instead of playing it again.
		Assert.Equal(1, music.playCount);

		Engine.Frame(null, "m");
		Engine.Frames(2);
		Assert.Equal(0f, Time.timeScale);
		// After OnGameOver, neither the key nor a touch pauses any more.
		pause.OnContinueGame();
		pause.OnGameOver();
		Engine.Frame(null, "m");
		Engine.Frame(new[] { new Touch { phase = TouchPhase.Began, position = new Vector2(10, 10) } });
		Assert.False(pause.isPaused);
	}

	[Fact]
	public void QuitFromThePauseMenuStartsAFreshRunWithANewPlayer() {
		var (pause, _, _) = PauseSetUp();
		var exit = Button<ControlExitButton>(pause.gameObject);
		exit.gameManager = manager;
		exit.playerController = player;
		manager.scores = 40;
		Engine.Frame(null, "m");
		Engine.Frames(2);
		Assert.Equal(0f, Time.timeScale);

		exit.SendMessage("OnTouchEnded");
		// Quitting empties hp and lives at once, but removing the player takes longer than 10
		// frames.
		Assert.Equal(0, player.hp);
		Assert.Equal(0, manager.lifePlayer);
		Engine.Frames(10);
		Assert.True(player);
		Engine.Frames(10);
		Assert.False(player);
		Assert.NotSame(player.gameObject, manager.player);
		Assert.Equal(500, manager.player.GetComponent<ControlPlayer>().hp);
		Assert.Equal(0, manager.scores);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void RestartReloadsTheGame() {
		var restart = Make("Restart", null, typeof(GUITexture), typeof(ControlRestartButton));
		restart.SendMessage("OnTouchBegan");
		Assert.Equal("InGame", Application.loadedLevelName);
	}

	[Fact]
	public void ScoreItemIsCollectedAndRemovedAfterItsPickupAnimation() {
		var item = Make("Item", null, typeof(Collider), typeof(ControllItemPoint), typeof(ControlPositionItems));
		var graphic = Make("Graphic", item, typeof(Renderer), typeof(AnimationItems), typeof(OpacityItem));
		item.GetComponent<ControllItemPoint>().graphic = graphic;
		item.GetComponent<ControllItemPoint>().type = "coin";
		graphic.GetComponent<OpacityItem>().opc = 1;
		item.GetComponent<ControlPositionItems>().OnSetPosInRoad(12);
		Assert.Equal(12f, item.transform.position.z);
		Engine.Frames(5);
		// Contact with a rotate-tagged object collects the item as well.
		item.SendMessage("OnTriggerEnter", Other("rotate"));
		Assert.Equal(1, manager.scores);
		Assert.Equal("coin", manager.itemPoint);
		Engine.Frame();
		Assert.Equal(0.5f, Offset(graphic).y);
		Assert.Equal(3, graphic.GetComponent<AnimationItems>().fps);
		for (int i = 0; i < 20; i++) {
			Engine.Frame();
			// While the pickup animation runs, the opacity stays near 1.
			Assert.InRange(graphic.GetComponent<Renderer>().material.color.a, 0.77f, 1.03f);
		}
		FramesUntil(() => !item, 50);
	}

	[Fact]
	public void HealthItemGivesThePlayerHpAndPlaysTheFoodSound() {
		var item = Make("Health", null, typeof(ControlHeathItem));
		Engine.Frame();
		item.SendMessage("OnTriggerEnter", Other("player"));
		Engine.Frame();
		Assert.Equal(250, player.hp);
		Assert.Equal("clip1", Playing(managerAudio));
		Assert.False(item);
	}

	private GameObject Enemy(out ControlPhysicEnemy body) {
		var root = Make("Enemy", null, typeof(ControlEnemy));
		root.GetComponent<ControlEnemy>().moveZ = 2;
		body = Make("Body", root, typeof(Collider), typeof(ControlPhysicEnemy)).GetComponent<ControlPhysicEnemy>();
		body.allowWall = true;
		Engine.Frame();
		return root;
	}

	[Fact]
	public void EnemyThatRunsIntoThePlayerDiesMovesAndCostsHp() {
		var enemy = Enemy(out var body);
		body.SendMessage("OnTriggerEnter", manager.player.GetComponent<Collider>());
		Assert.Equal(70, player.hp);
		// The enemy moves by its moveZ of 2 when it runs into the player.
		Assert.Equal(2f, enemy.transform.position.z);
		Engine.Frame();
		Assert.False(enemy);
	}

	[Fact]
	public void EnemyDiesToEachSkillAndToRangerShotsThatOnlyDarkAndSwordSurvive() {
		foreach (var tag in new[] { "mele", "rotate", "DarkPower", "SummonSpider", "PowerBlade", "SuperPower" }) {
			var enemy = Enemy(out var body);
			body.SendMessage("OnTriggerEnter", Other(tag));
			Engine.Frame();
			Assert.False(enemy, tag);
		}
		// A fire shot is used up by the kill, while dark and sword shots remain.
		foreach (var (type, shotSurvives) in new[] { ("fire", false), ("dark", true), ("sword", true) }) {
			var enemy = Enemy(out var body);
			var shot = Make("Shot", null, typeof(Collider), typeof(RangerGetEnemy));
			shot.tag = "ranger";
			shot.GetComponent<RangerGetEnemy>().type = type;
			body.SendMessage("OnTriggerEnter", shot.GetComponent<Collider>());
			Engine.Frame();
			Assert.False(enemy);
			Assert.Equal(shotSurvives, (bool)shot);
		}
	}

	[Fact]
	public void EnemyFlashRockAndStompContacts() {
		var enemy = Enemy(out var body);
		var state = enemy.GetComponent<ControlEnemy>();
		body.SendMessage("OnTriggerEnter", Other("flash"));
		Assert.Equal(2f, enemy.transform.position.z);
		var rock = Other("rock");
		body.SendMessage("OnTriggerEnter", rock);
		Assert.True(state.hasWall);
		body.SendMessage("OnTriggerExit", rock);
		Assert.False(state.hasWall);
		// With allowWall off, a rock no longer sets hasWall.
		body.allowWall = false;
		body.SendMessage("OnTriggerEnter", rock);
		Assert.False(state.hasWall);

		// With both feet marked, a foot contact leaves the enemy alive; with only the right foot
		// marked, it kills.
		body.OnStomp("left");
		body.OnStomp("right");
		body.SendMessage("OnTriggerEnter", Other("checkfoot"));
		Engine.Frame();
		Assert.True(enemy);
		var stomped = Enemy(out var stompedBody);
		stompedBody.OnStomp("right");
		stompedBody.SendMessage("OnTriggerEnter", Other("checkfoot"));
		Engine.Frame();
		Assert.False(stomped);
	}
}
