/*
 * Tests for the level-ending scripts, run on a level built by hand rather than by the host. Level
 * registers a scene builder with SceneManager.AddScene and then loads it. The builder fills the
 * pause and launcher fields, so those fields point at the objects of the latest load and are only
 * valid after Level returns. Each test then drives frames with Run or Engine.RunFrame, or calls
 * Pause and WeaponLauncher directly. It checks which dialog ends up active, and the cash that
 * PlayerPrefs holds afterwards.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>The game's own classes that were missing, through the scripts that use them.</summary>
public class GameTests : EngineTest {
	/// <summary>
	/// Set inside the scene builder in Level, not in the constructor.
	/// </summary>
	Pause pause;
	WeaponLauncher launcher;

	static GameObject Hidden (string name) {
		var g = new GameObject (name);
		// Dialogs start inactive, so the tests can see them switch on through activeSelf.
		g.SetActive (false);
		return g;
	}

	/// <summary>A level's controller and dialogs, a Timer with two seconds left, and a Player with ten missiles.</summary>
	void Level (string name, Action more = null) {
		// The lambda runs when Load opens the scene, so every object it makes belongs to that
		// scene.
		SceneManager.AddScene (name, () => {
			var player = new GameObject ("Player") { tag = "Player" };
			player.AddComponent<RadarSystem> ();
			player.AddComponent<AmmoUsedCost> ();
			var weapon = new GameObject ("Launcher");
			weapon.transform.SetParent (player.transform);
			launcher = weapon.AddComponent<WeaponLauncher> ();
			launcher.Ammo = 10;
			var controller = new GameObject ("GameController");
			pause = controller.AddComponent<Pause> ();
			controller.AddComponent<gamecontroler> ();
			pause.TopBar = new GameObject ("TopBar");
			pause.GameOverDialog = Hidden ("GameOverDialog");
			pause.MissionCompdialog = Hidden ("MissionCompdialog");
			pause.gameOverTip = Label ();
			pause.PreviousCashText = Label ();
			pause.DestructionCashText = Label ();
			pause.AmmoUsedText = Label ();
			pause.MissionRewardText = Label ();
			pause.TotalCashText = Label ();
			Timer timer = new GameObject ("Timer").AddComponent<Timer> ();
			timer.timer = Label ();
			timer.timeleft = 2;
			// Runs inside the builder, so extra objects such as the bomb are part of the loaded
			// scene.
			more?.Invoke ();
		});
		Load (name);
	}

	[Fact]
	public void TimerRunningOutEndsTheLevelInGameOverWithATip () {
		Level ("level1");
		// The Timer starts with two seconds, yet no game-over shows by 4.5 s; it appears within
		// the next second.
		Run (4.5f);
		Assert.False (pause.GameOverDialog.activeSelf);
		Run (1);
		Assert.True (pause.GameOverDialog.activeSelf);
		Assert.StartsWith ("TIP : ", pause.gameOverTip.text);
		Assert.False (pause.TopBar.activeSelf);
	}

	[Fact]
	public void ALevelWhoseMissionIsCompleteStaysCompleteWhenTimeRunsOut () {
		Level ("level1");
		Engine.RunFrame (0.02f);
		pause.Missioncomplete ();
		// Six seconds run well past the point where the timer alone brought up game-over in the
		// previous test.
		Run (6);
		Assert.True (pause.MissionCompdialog.activeSelf);
		Assert.False (pause.GameOverDialog.activeSelf);
	}

	[Fact]
	public void Level6RunningOutBlowsTheBombUpAndEndsInGameOver () {
		Level ("level6", () => new GameObject ("Bomb").AddComponent<TimeBomb> ());
		// About 0.52 s have passed since the load (one load frame plus 25), and the bomb is still
		// there.
		Run (0.5f);
		Assert.NotNull (GameObject.Find ("Bomb"));
		// By about 1.52 s the bomb object is gone and game-over is already up.
		Run (1);
		Assert.Null (GameObject.Find ("Bomb"));
		Assert.True (pause.GameOverDialog.activeSelf);
	}

	[Fact]
	public void HealthControllerCalliberateKeepsTheDevicesTilt () {
		// Manual calibration is switched on before the HealthController's first frame; the first
		// frame then reads the current tilt.
		PlayerPrefs.SetInt ("manualcalib", 1);
		new GameObject ("Player") { tag = "Player" }.AddComponent<DamageManager> ().HP = 100;
		var health = new GameObject ("HealthController").AddComponent<HealthController> ();
		health.dollars = Label ();
		health.CalliberateButton = new GameObject ("Calibrate");
		Input.acceleration = new Vector3 (0.25f, -0.5f, 0.75f);
		Engine.RunFrame (0.02f);
		// The first frame copies Input.acceleration exactly and hides the calibrate button.
		Assert.Equal (new Vector3 (0.25f, -0.5f, 0.75f), AccelerometerCalibrator.calibration);
		Assert.False (health.CalliberateButton.activeSelf);

		Input.acceleration = new Vector3 (0, -1, 0);
		// A later call re-reads whatever tilt Input reports at that moment.
		health.Calliberate ();
		Assert.Equal (new Vector3 (0, -1, 0), AccelerometerCalibrator.calibration);
	}

	[Fact]
	public void MissionCompleteSubtractsTheMissilesFiredAtTheirPrice () {
		// Worked case: 5000 cash, minus three missiles at 1000 each (the "3000 $" shown), plus the
		// reward, becomes both TotalCash and the saved "cash" pref.
		PlayerPrefs.SetInt ("cash", 5000);
		Level ("level2");
		Engine.RunFrame (0.02f);
		launcher.Shoot ();
		launcher.Shoot ();
		launcher.Shoot ();
		pause.Missioncomplete ();
		Assert.Equal ("3000 $", pause.AmmoUsedText.text);
		Assert.Equal (5000 - 3000 + pause.MissionRewardCash, pause.TotalCash);
		Assert.Equal (pause.TotalCash, PlayerPrefs.GetInt ("cash"));
	}
}
