/*
 * Runs each skill, effect and camera script frame by frame and checks where it moves, which
 * texture offset it shows, and when it hides or removes itself. Each test builds its objects with
 * Effect or the SceneTest helpers. It then sends game messages with SendMessage, advances Engine
 * frames, and asserts on position, offset, flags or the engine log.
 */
using UnityEngine;
using Xunit;

public class SkillTests : SceneTest {
	/// <summary>A root with the given script and a child graphic with a renderer and the given animation.</summary>
	private static GameObject Effect(System.Type root, System.Type animation, out GameObject graphic) {
		var go = Make("Effect", null, root);
		graphic = Make("Graphic", go, typeof(Renderer), animation);
		return go;
	}

	[Fact]
	public void RotateSkillSweepsReturnsAndTellsTheManagerItIsBack() {
		var manager = Make("GameManagement", null, typeof(ManagerGameControll)).GetComponent<ManagerGameControll>();
		manager.hasRotateSkill = true;
		var skill = Effect(typeof(RotationSkillcontroller), typeof(SkillAnimationTexture), out var graphic);
		skill.transform.position = new Vector3(-9, 0, 0);
		skill.GetComponent<RotationSkillcontroller>().graphicR = graphic;
		graphic.GetComponent<SkillAnimationTexture>().type = "rotate";
		// Records the largest x reached in 340 frames, starting from -9; the sweep must peak near
		// -2.
		float right = -9;
		for (int i = 0; i < 340; i++) {
			Engine.Frame();
			right = System.Math.Max(right, skill.transform.position.x);
		}
		Assert.Equal(-2f, right, 0.1f);
		// The skill is still alive after the sweep and goes only after coming back.
		Assert.True(skill);
		FramesUntil(() => !skill, 400);
		// Read after removal: the skill settled near x -6 and cleared the manager's hasRotateSkill
		// flag.
		Assert.Equal(-6f, skill.transform.position.x, 0.2f);
		Assert.False(manager.hasRotateSkill);
		// Nothing may be written to the engine log during the whole run.
		Assert.Empty(Engine.log);
	}

	[Fact]
	public void WaveSkillRemovesItselfOnlyPastItsLastOffset() {
		var wave = Effect(typeof(ControlSkillWave), typeof(AnimationWaveSkill), out var graphic);
		graphic.GetComponent<AnimationWaveSkill>().colCount = 6;
		graphic.GetComponent<AnimationWaveSkill>().totalCells = 6;
		// OnDestroySelf does not remove the wave at once. It is alive after ten frames and goes
		// only once its offset x passes 0.83, about 5/6, the last of six columns.
		wave.SendMessage("OnDestroySelf");
		Engine.Frames(10);
		Assert.True(wave);
		FramesUntil(() => !wave, 20);
		Assert.True(Offset(graphic).x > 0.83f);
	}

	[Fact]
	public void BossSkillFliesToElevenIgnoringOnDestroySelfAndItsAnimationEndsRowZero() {
		var skill = Effect(typeof(ControllSkillDragon), typeof(AnimationSkillBoss), out var graphic);
		Engine.Frames(10);
		// The boss skill ignores this message: it is still there, at x 2.5 after ten frames.
		skill.SendMessage("OnDestroySelf");
		Assert.Equal(2.5f, skill.transform.position.x);
		// One row, two columns, one cell at 20 fps; after OnReturnTime the next frame shows offset
		// (0.5, 0.5).
		graphic.SendMessage("OnSetRowNumber", 1);
		graphic.SendMessage("OnSetColNumber", 2);
		graphic.SendMessage("OnSetTotalCell", 1);
		graphic.SendMessage("OnSetFps", 20);
		Engine.Frames(5);
		graphic.SendMessage("OnReturnTime");
		Engine.Frame();
		Assert.Equal(new Vector2(0.5f, 0.5f), Offset(graphic));
		FramesUntil(() => !skill, 40);
		Assert.Equal(11f, skill.transform.position.x);

		var ending = Effect(typeof(ControlExplosion), typeof(AnimationSkillBoss), out var endGraphic);
		// With hasEnd set, the root is removed when its animation ends: not within 3 frames, but
		// within 23.
		endGraphic.GetComponent<AnimationSkillBoss>().hasEnd = true;
		Engine.Frames(3);
		Assert.True(ending);
		FramesUntil(() => !ending, 20);
	}

	[Fact]
	public void BloodHidesItselfAtTheEndOfRowZeroAndPlaysAgain() {
		var blood = Effect(typeof(ControlBloodBoss), typeof(AnimationBlood), out var graphic);
		graphic.GetComponent<AnimationBlood>().hasAutoEnd = true;
		// Blood deactivates on its last offset, 0.75, and restarts at 0 once reactivated.
		FramesUntil(() => !blood.activeSelf, 30);
		Assert.Equal(0.75f, Offset(graphic).x);
		blood.SetActive(true);
		Engine.Frame();
		Assert.Equal(0f, Offset(graphic).x);
	}

	[Fact]
	public void ExplosionRemovesItselfAtTheEndOfRowZero() {
		var explosion = Effect(typeof(ControlExplosion), typeof(AnimationExplosion), out _);
		FramesUntil(() => !explosion, 30);
	}

	[Fact]
	public void ComboPicksTheColumnOfItsCount() {
		var combo = Make("Combo", null, typeof(ControlCombo)).GetComponent<ControlCombo>();
		combo.graphicC = Make("ComboGraphic", null, typeof(Renderer), typeof(AnimationCombo));
		Engine.Frame();
		// Count to column: 1 to 4 give 0, 5 to 7 give 1, 8 to 11 give 2, 12 and above give 3, and
		// 0 also gives 3.
		foreach (var (count, column) in new[] { (2, 0), (4, 0), (1, 0), (5, 1), (7, 1), (8, 2), (11, 2), (12, 3), (40, 3), (0, 3) }) {
			combo.SendMessage("OnGetCombo", count);
			Assert.Equal(column, combo.graphicC.GetComponent<AnimationCombo>().colNumber);
		}
		Engine.Frames(4);
		Assert.Equal(0.75f, Offset(combo.graphicC).x);
	}

	[Fact]
	public void LifeEffectRemovesItselfAfterNineTenthsOfASecond() {
		var effect = Make("Life", null, typeof(ControllLifeEffection));
		// Alive after 45 frames and gone after 47, which brackets the nine-tenths-of-a-second
		// lifetime.
		Engine.Frames(45);
		Assert.True(effect);
		Engine.Frames(2);
		Assert.False(effect);
	}

	[Fact]
	public void CameraShakesAroundItsPlaceVibratingAndGoesBack() {
		// The vibrate preference set to 1 enables the per-frame vibrations counted below.
		PlayerPrefs.SetInt("vibrate", 1);
		Make("VirateController", null, typeof(VibrateControlInGAme));
		var audio = Audio("Camera");
		var camera = audio.gameObject;
		camera.transform.position = new Vector3(0, 1, -10);
		camera.SetActive(false);
		camera.AddComponent<ShakeCamera>();
		camera.SetActive(true);
		Engine.Frame();
		camera.SendMessage("OnSetShake");
		// For 99 frames the camera stays within 0.71 of its rest point and vibrates once per
		// frame. Afterwards clip1 plays, vibrations stop at 100 or 101, and the camera is back at
		// rest.
		for (int i = 1; i <= 99; i++) {
			Engine.Frame();
			Assert.True(Vector3.Distance(camera.transform.position, new Vector3(0, 1, -10)) <= 0.71f);
			Assert.Equal(i, Handheld.vibrations);
		}
		Assert.Equal("clip1", Playing(audio));
		Engine.Frames(3);
		Assert.InRange(Handheld.vibrations, 100, 101);
		Assert.Equal(new Vector3(0, 1, -10), camera.transform.position);
	}
}
