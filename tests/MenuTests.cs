using System;
using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest {
	[Fact]
	public void PlayButtonsStoreTheModeAndAskForTheGame() {
		var audio = Audio("AudioController");
		foreach (var (script, mode) in new[] { (typeof(ControlPlayClassic), "Classic"), (typeof(ControlPlayAdvanced), "Advanced") }) {
			var button = Make(mode, null, typeof(GUITexture), script);
			Engine.Frame();
			button.SendMessage("OnTouchBegan");
			// Pressing hides the button; the click sound plays on the next frame.
			Assert.Equal(0f, button.GetComponent<GUITexture>().color.a);
			Engine.Frame();
			Assert.Equal("clip1", Playing(audio));
			button.SendMessage("OnTouchEnded");
			Assert.Equal(mode, PlayerPrefs.GetString("GameMode"));
			Assert.Equal("InGame", Application.loadedLevelName);
		}
	}

	[Fact]
	public void VibrateSettingFlipsAndInGameVibrationFollowsIt() {
		Audio("AudioController");
		var inGame = Make("VirateController", null, typeof(VibrateControlInGAme));
		var button = Make("Vibrate", null, typeof(GUITexture), typeof(ControlVibrate));
		Engine.Frame();
		// Nothing stored: the setting shows on, and in game it vibrates.
		inGame.SendMessage("OnCallVibrate");
		Assert.Equal(1, Handheld.vibrations);

		button.SendMessage("OnTouchBegan");
		Assert.Equal(0, PlayerPrefs.GetInt("vibrate", -1));
		Assert.Equal(0f, button.GetComponent<GUITexture>().color.a);
		// The second press stores 1, restores 0.6 opacity and vibrates once as feedback.
		button.SendMessage("OnTouchBegan");
		Assert.Equal(1, PlayerPrefs.GetInt("vibrate"));
		Assert.Equal(0.6f, button.GetComponent<GUITexture>().color.a);
		Assert.Equal(2, Handheld.vibrations);

		PlayerPrefs.SetInt("vibrate", 0);
		var offInGame = Make("VirateController", null, typeof(VibrateControlInGAme));
		Engine.Frame();
		offInGame.SendMessage("OnCallVibrate");
		Assert.Equal(2, Handheld.vibrations);
	}

	[Fact]
	public void AudioPlaysTheNumberedClipOncePerFrameAndMutesBySetting() {
		PlayerPrefs.SetInt("audio", 0);
		var source = Audio("AudioController");
		var audio = source.GetComponent<AudioInGame>();
		audio.autoMute = true;
		Engine.Frame();
		Assert.True(source.mute);
		// Of several requests in one frame, clip 2 is the one played, and only once; a muted
		// source still plays.
		audio.OnSetClip(2);
		audio.OnSetClip(3);
		for (int i = 0; i < 3; i++) audio.OnSetHasPlay();
		Engine.Frame();
		Assert.Equal("clip2", Playing(source));
		Assert.Equal(1, source.playCount);
		audio.OnSetStop();
		Assert.False(source.isPlaying);
	}

	[Fact]
	public void PlayButtonPulsesBetweenAboutPointThreeAndPointEight() {
		var button = Make("Play", null, typeof(GUITexture), typeof(AffectionPlayButton));
		button.GetComponent<AffectionPlayButton>().cd = 0.1f;
		float low = 1, high = 0;
		for (int i = 0; i < 200; i++) {
			Engine.Frame();
			// The first 100 frames are skipped so that only the steady pulse is measured.
			if (i > 100) {
				low = Math.Min(low, button.GetComponent<GUITexture>().color.a);
				high = Math.Max(high, button.GetComponent<GUITexture>().color.a);
			}
		}
		Assert.InRange(low, 0.19f, 0.31f);
		Assert.InRange(high, 0.79f, 0.91f);
		// OnSetStopO fades the button out fully within 10 frames.
		button.SendMessage("OnSetStopO", true);
		Engine.Frames(10);
		Assert.Equal(0f, button.GetComponent<GUITexture>().color.a);
	}

	[Fact]
	public void BackButtonClicksAndAsksForTheMainScreen() {
		var audio = Audio("AudioController");
		var button = Make("Back", null, typeof(GUITexture), typeof(BackButtonControl));
		Engine.Frame();
		button.SendMessage("OnTouchEnded");
		Engine.Frame();
		Assert.Equal("clip2", Playing(audio));
		Assert.Equal("MainScreen", Application.loadedLevelName);
	}

	[Fact]
	public void BackgroundScreenStepsThroughItsBackgroundsAndCloses() {
		Audio("AudioController");
		var root = Make("Backgrounds", null, typeof(ControlBackGround));
		var backgrounds = new[] { Make("bg0", root), Make("bg1", root), Make("bg2", root) };
		root.GetComponent<ControlBackGround>().backgrounds = backgrounds;
		var next = Make("Next", root, typeof(GUITexture), typeof(GetNextFrame));
		var back = Make("Back", root, typeof(GUITexture), typeof(GetBackFrame));
		Make("BackTap", root, typeof(GUITexture), typeof(ControlBackTap));
		Engine.Frame();
		Assert.Equal(new[] { true, false, false }, Array.ConvertAll(backgrounds, b => b.activeSelf));
		next.SendMessage("OnTouchEnded");
		Assert.Equal(new[] { false, true, false }, Array.ConvertAll(backgrounds, b => b.activeSelf));
		// Going back from the first background wraps around to the last: 1, then 0, then 2.
		back.SendMessage("OnTouchEnded");
		back.SendMessage("OnTouchEnded");
		Assert.Equal(new[] { false, false, true }, Array.ConvertAll(backgrounds, b => b.activeSelf));
		Engine.Frame(null, "b");
		Assert.False(root.activeSelf);
	}

	[Fact]
	public void MedalsBelowTheBestDistanceAreHiddenAndItIsCopiedOnce() {
		// A fresh folder for every run, so ES2 starts with no saved file.
		ES2.folder = Path.Combine(Path.GetTempPath(), "es2-" + Guid.NewGuid());
		PlayerPrefs.SetInt("high", 250);
		var medals = Make("Medals");
		var names = new[] { "beginner", "novice", "advanced", "expert", "legend" };
		var controller = medals.AddComponent<MedalsController>();
		for (int i = 0; i < names.Length; i++) {
			var medal = Make(names[i]);
			typeof(MedalsController).GetField(names[i] + "Medal").SetValue(controller, medal);
			// Distances are 0, 100, 200, 300 and 400 against a best of 250, so the last two medals
			// are hidden; Find skips inactive objects.
			typeof(MedalsController).GetField(names[i] + "Distance").SetValue(controller, 100 * i);
		}
		Engine.Frame();
		Assert.Equal(new[] { true, true, true, false, false }, Array.ConvertAll(names, n => GameObject.Find(n) != null));
		Assert.Equal(250, ES2.Load<int>("high"));
		// The second controller keeps the 250 already saved instead of copying 999.
		PlayerPrefs.SetInt("high", 999);
		medals.AddComponent<MedalsController>();
		Engine.Frame();
		Assert.Equal(250, ES2.Load<int>("high"));
		Directory.Delete(ES2.folder, true);
	}

	[Fact]
	public void EachRequestedInterstitialIsShown() {
		var ads = Make("Admob", null, typeof(AdMobPlugin), typeof(ControlAdmob));
		var plugin = ads.GetComponent<AdMobPlugin>();
		Engine.Frame();
		// One interstitial is shown on start, and one more for each request.
		Assert.Equal(1, plugin.shownCount);
		ads.SendMessage("OnCallFirstInterstitial");
		ads.SendMessage("OnCallAdmobWhenPause");
		Assert.Equal(3, plugin.shownCount);
	}

	[Fact]
	public void IntroTapHidesTheIntro() {
		var intro = Make("Intro", null, typeof(ControlIntroTap));
		intro.SendMessage("OnTapIntro");
		Assert.False(intro.activeSelf);
	}
}
