/*
 * Tests of the menu, hangar, mission-select and level flow, driven through the host. Program.Start
 * builds the main menu. Program.Do takes text commands: "click" a named button, "key Escape",
 * "wait" some seconds, or "hit" a target. Objects are looked up by name with GameObject.Find; a
 * null result is read as that object not being shown. PlayerPrefs set before Start or Open seed
 * what the scenes read, such as owned helicopters, cash and upgrades. Messages the game prints,
 * such as analytics event names and store links, are checked through the captured output.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The jobs of the menu-to-level flow, through the host's scenes and commands.</summary>
public class HostTests : EngineTest {
	/// <summary>
	/// Commands run in order, so each one sees the state left by the ones before it.
	/// </summary>
	static void Do (params string[] lines) {
		foreach (string line in lines)
			Program.Do (line);
	}

	/// <summary>
	/// Callers treat null as hidden, for example Assert.Null (Shown ("Menu")) while a dialog covers
	/// it.
	/// </summary>
	static GameObject Shown (string name) {
		return GameObject.Find (name);
	}

	static string Text (string name) {
		return Shown (name).GetComponent<Text> ().text;
	}

	/// <summary>
	/// The sprite's name identifies the state a button shows, such as S_on or S_off.
	/// </summary>
	static string Sprite (string name) {
		return Shown (name).GetComponent<Image> ().sprite.name;
	}

	/// <summary>
	/// The helicopter on display is the one tagged Player, and its object name tells which model it
	/// is.
	/// </summary>
	static string Helicopter () {
		return GameObject.FindGameObjectWithTag ("Player").name;
	}

	[Fact]
	public void MainMenuShowcaseStepsOverTheOwnedHelicopters () {
		// Cobra and Mi17 are marked owned; the Tiger's pref is not set, and Next never shows it
		// here. Next cycles Gunship, Cobra, mi17showcase and wraps back to Gunship; Previous walks
		// the same ring backwards.
		PlayerPrefs.SetInt ("Cobrastat", 1);
		PlayerPrefs.SetInt ("Mi17stat", 1);
		Program.Start ();
		Assert.Equal ("Gunship", Helicopter ());
		Do ("click Next");
		Assert.Equal ("Cobra", Helicopter ());
		Do ("click Next");
		Assert.Equal ("mi17showcase", Helicopter ());
		Do ("click Next");
		Assert.Equal ("Gunship", Helicopter ());
		Do ("click Previous");
		Assert.Equal ("mi17showcase", Helicopter ());
		Do ("click Previous");
		Assert.Equal ("Cobra", Helicopter ());
	}

	[Fact]
	public void PlayStoreAndUpgradeKeepTheHelicopterShownAndOpenTheirScene () {
		// With Tiger owned, the first Next shows it. Upgrade stores HeliNum 2 and asks for
		// upgradescene; that scene is not available, so an error is printed and mainmenu stays.
		PlayerPrefs.SetInt ("tigerstat", 1);
		Program.Start ();
		Do ("click Next", "click Upgrade");
		Assert.Equal (2, PlayerPrefs.GetInt ("HeliNum"));
		Assert.Contains ("Scene 'upgradescene' couldn't be loaded", output.ToString ());
		Assert.Equal ("mainmenu", Application.loadedLevelName);
		// Store opens the hangar with the Tiger already active, the same model the menu last
		// showed.
		Do ("click Store");
		Assert.Equal ("storeScene2", Application.loadedLevelName);
		Assert.True (Shown ("Tiger").activeSelf);
		// After Back, Play stores HeliNum 1 rather than 2, moves on to the loading scene, and logs
		// the play event.
		Do ("click Back", "click Play");
		Assert.Equal (1, PlayerPrefs.GetInt ("HeliNum"));
		Assert.Equal ("loadingScene", Application.loadedLevelName);
		Assert.Contains ("dron_playbtn", output.ToString ());
	}

	[Fact]
	public void QuitDialogOpensFromExitOrEscapeAndQuits () {
		// Exit logs its event, opens quitdialog and hides Menu. No closes the dialog. Escape opens
		// it from the menu, and a second Escape closes it again. Yes sets the engine's quit flag.
		Program.Start ();
		Do ("click Exit");
		Assert.Contains ("dron_exitbtn", output.ToString ());
		Assert.NotNull (Shown ("quitdialog"));
		Assert.Null (Shown ("Menu"));
		Do ("click No");
		Assert.Null (Shown ("quitdialog"));
		Do ("key Escape");
		Assert.NotNull (Shown ("quitdialog"));
		Do ("key Escape");
		Assert.NotNull (Shown ("Menu"));
		Do ("click Exit", "click Yes");
		Assert.True (Engine.quitRequested);
	}

	[Fact]
	public void SettingsToggleSoundAndCalibration () {
		// Sound flips the "sound" pref, read with a default of 1, and its sprite. Off stops the
		// scene's audio; on plays the Mi24 and main-camera sources again. Calibration flips
		// manualcalib, and its sprite shows S_off while manualcalib is 1. Escape leaves settings
		// for the menu.
		Program.Start ();
		Do ("click Settings", "click Sound");
		Assert.Equal (0, PlayerPrefs.GetInt ("sound", 1));
		Assert.Equal ("S_off", Sprite ("Sound"));
		Assert.False (Shown ("FighterAI").GetComponent<AudioSource> ().isPlaying);
		Do ("click Sound");
		Assert.Equal (1, PlayerPrefs.GetInt ("sound", 1));
		Assert.Equal ("S_on", Sprite ("Sound"));
		Assert.True (Shown ("Mi24").GetComponent<AudioSource> ().isPlaying);
		Assert.True (Camera.main.GetComponent<AudioSource> ().isPlaying);
		Do ("click Calibration");
		Assert.Equal (1, PlayerPrefs.GetInt ("manualcalib"));
		Assert.Equal ("S_off", Sprite ("Calibration"));
		Do ("click Calibration");
		Assert.Equal (0, PlayerPrefs.GetInt ("manualcalib"));
		Do ("key Escape");
		Assert.Null (Shown ("SettingDialauge"));
		Assert.NotNull (Shown ("Menu"));
	}

	[Fact]
	public void MoreAndRateOpenTheStoreAndTheVideoDialogCloses () {
		Program.Start ();
		// More prints the developer page link and Rate prints the app page link; neither changes
		// the scene.
		Do ("click More", "click Rate");
		Assert.Contains ("https://play.google.com/store/apps/developer?id=", output.ToString ());
		Assert.Contains ("https://play.google.com/store/apps/details?id=", output.ToString ());
		Do ("click Video");
		Assert.NotNull (Shown ("Videodialog"));
		Assert.Null (Shown ("Menu"));
		Do ("click Close");
		Assert.Null (Shown ("Videodialog"));
		Assert.NotNull (Shown ("Menu"));
	}

	[Fact]
	public void LoadingScreenOpensTheHangarAfterThreeSeconds () {
		Program.Start ();
		// Play lands on loadingScene, which is still shown at 2.9 s. By 3.1 s it has moved on to
		// the hangar, storeScene2.
		Do ("click Play", "wait 2.9");
		Assert.Equal ("loadingScene", Application.loadedLevelName);
		Do ("wait 0.2");
		Assert.Equal ("storeScene2", Application.loadedLevelName);
	}

	[Fact]
	public void HangarShowsStatsAndBuysWithEnoughCash () {
		// The stored Apache HP, 800, is shown as Life for the default Gunship; missiles show a
		// capacity of 12. Enter shows "play" for an owned model.
		PlayerPrefs.SetInt ("AppcheHP", 800);
		PlayerPrefs.SetInt ("cash", 35000);
		Open ("storeScene2");
		Assert.Equal ("Life = 800", Text ("Life"));
		Assert.Equal ("Missiles = 12", Text ("MissileCpacity"));
		Assert.Equal ("play", Sprite ("Enter"));
		Do ("click Tiger");
		// The Tiger costs 35000 and is not owned, so Enter turns into a purchase button and
		// Upgrade is hidden.
		Assert.Equal ("Price: 35000$", Text ("Price"));
		Assert.Equal ("Purchs", Sprite ("Enter"));
		Assert.Null (Shown ("Upgrade"));
		// Cash equal to the price is refused; 35001 succeeds and leaves exactly 1. The message
		// clears after three seconds.
		Do ("click Enter");
		Assert.Equal ("You dont have enough money", Text ("text"));
		PlayerPrefs.SetInt ("cash", 35001);
		Do ("click Enter");
		Assert.Equal ("You got a new helicopter", Text ("text"));
		Assert.Equal (1, PlayerPrefs.GetInt ("tigerstat"));
		Assert.Equal ("1", Text ("DollarText"));
		Assert.Equal ("play", Sprite ("Enter"));
		Do ("wait 3");
		Assert.Equal ("", Text ("text"));
		// Enter on the now-owned Tiger stores HeliNum 2 and opens mission select.
		Do ("click Enter");
		Assert.Equal (2, PlayerPrefs.GetInt ("HeliNum"));
		Assert.Equal ("Missions", Application.loadedLevelName);
	}

	[Fact]
	public void HangarLeavesByBackOrEscapeButEscapeFirstClosesTheVideo () {
		Open ("storeScene2");
		// The Chinook cannot be bought: its price ends in "$+", a coming-soon notice shows, and
		// Enter is hidden. The unowned Cobra also gets no Upgrade button.
		Do ("click Chinook");
		Assert.Equal ("Price: 200000$+", Text ("Price"));
		Assert.NotNull (Shown ("CommingSoon"));
		Assert.Null (Shown ("Enter"));
		Do ("click Cobra", "click Upgrade");
		Assert.Null (Shown ("Upgrade"));
		// Upgrade on the owned Gunship leaves the hangar loaded.
		Do ("click Gunship", "click Upgrade");
		Assert.Equal ("storeScene2", Application.loadedLevelName);
		// With the video open, Escape only closes the video; the next Escape leaves the hangar for
		// mainmenu.
		Do ("click Video", "key Escape");
		Assert.Null (Shown ("Videodialog"));
		Assert.Equal ("storeScene2", Application.loadedLevelName);
		Do ("key Escape");
		Assert.Equal ("mainmenu", Application.loadedLevelName);
		Do ("click Store", "click Back");
		Assert.Equal ("mainmenu", Application.loadedLevelName);
	}

	[Fact]
	public void MissionSelectOpensOnlyUnlockedMissions () {
		// Three unlocked missions hide lock2 and lock3 but keep lock4. Level4 therefore does
		// nothing, while Level3 loads its scene. Back from mission select returns to the hangar.
		PlayerPrefs.SetInt ("Unlockedmissions", 3);
		Open ("Missions");
		Assert.Null (Shown ("lock2"));
		Assert.Null (Shown ("lock3"));
		Assert.NotNull (Shown ("lock4"));
		Do ("click Level4");
		Assert.Equal ("Missions", Application.loadedLevelName);
		Do ("click Level3");
		Assert.Equal ("level3", Application.loadedLevelName);
		Open ("Missions");
		Do ("click Back");
		Assert.Equal ("storeScene2", Application.loadedLevelName);
	}

	[Fact]
	public void LevelFliesTheChosenHelicopterWithItsUpgrades () {
		// HeliNum 2 picks the Tiger. Its stored HP, top speed and missile capacity reach
		// DamageManager, HeliController and the child WeaponLauncher. Only one Player-tagged
		// object is left in the level.
		PlayerPrefs.SetInt ("HeliNum", 2);
		PlayerPrefs.SetInt ("TigerHP", 900);
		PlayerPrefs.SetInt ("TigerTopSpeed", 75);
		PlayerPrefs.SetInt ("TigerMissleCapacity", 20);
		Open ("level1");
		GameObject heli = GameObject.FindGameObjectWithTag ("Player");
		Assert.Equal ("Tiger", heli.name);
		Assert.Single (GameObject.FindGameObjectsWithTag ("Player"));
		Assert.Equal (900, heli.GetComponent<DamageManager> ().HP);
		Assert.Equal (75, heli.GetComponent<HeliController> ().speedmax);
		Assert.Equal (20, heli.GetComponentInChildren<WeaponLauncher> ().Ammo);
	}

	[Fact]
	public void HudShowsHealthAndCash () {
		// The target counter starts at 3/3 and counts down as targets are hit (1/3 after two hits
		// in a later test).
		PlayerPrefs.SetInt ("cash", 1234);
		Open ("level1");
		Assert.Equal ("1234", Text ("dollars"));
		Assert.Equal ("3/3", Text ("Targetcounter"));
		// One frame after HP is set to 330, bars Health1 to Health5 are full and Health6 to
		// Health10 are empty.
		GameObject.FindGameObjectWithTag ("Player").GetComponent<DamageManager> ().HP = 330;
		Do ("wait 0.02");
		Assert.Equal ("Full", Sprite ("Health5"));
		Assert.Equal ("Empty", Sprite ("Health6"));
		Assert.Equal ("Empty", Sprite ("Health10"));
	}

	[Fact]
	public void MissionTextTypesLetterByLetterThenTheSoundStops () {
		// After 1 s the objective shows a prefix of the full sentence and the typing sound plays.
		// After 4 s the whole sentence is shown and the sound has stopped.
		Open ("level3");
		Do ("wait 1");
		Assert.StartsWith (Text ("objective"), " You Have to Blast army Truck Before It reach to the destination!!");
		Assert.True (Shown ("Typing").GetComponent<AudioSource> ().isPlaying);
		Assert.NotNull (Shown ("Play"));
		Do ("wait 3");
		Assert.Equal (" You Have to Blast army Truck Before It reach to the destination!!", Text ("objective"));
		Assert.False (Shown ("Typing").GetComponent<AudioSource> ().isPlaying);
		GameObject typing = Shown ("Typing");
		// Turning the Typing object off and on again does not restart the text; it still reads in
		// full four seconds later.
		typing.SetActive (false);
		typing.SetActive (true);
		Do ("wait 4");
		Assert.Equal (" You Have to Blast army Truck Before It reach to the destination!!", Text ("objective"));
	}

	[Fact]
	public void PauseHoldsTimeAndResumesRestartsOrLeaves () {
		// Pause sets timeScale to 0, shows PauseMenu and hides TopBar, and time stays held through
		// half a second of waiting. Resume undoes all three.
		Open ("level1");
		Do ("click Pause", "wait 0.5");
		Assert.Equal (0, Time.timeScale);
		Assert.NotNull (Shown ("PauseMenu"));
		Assert.Null (Shown ("TopBar"));
		Do ("click Resume");
		Assert.Equal (1, Time.timeScale);
		Assert.Null (Shown ("PauseMenu"));
		Assert.NotNull (Shown ("TopBar"));
		// Escape also opens the pause menu. Restart reloads level1 (one more scene load) and sets
		// timeScale back to 1. Menu goes to the hangar, also at timeScale 1.
		int loads = Scenes.loads;
		Do ("key Escape", "wait 0.5", "click Restart");
		Assert.Equal (loads + 1, Scenes.loads);
		Assert.Equal ("level1", Application.loadedLevelName);
		Assert.Equal (1, Time.timeScale);
		Do ("click Pause", "wait 0.5", "click Menu");
		Assert.Equal ("storeScene2", Application.loadedLevelName);
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void ThreeHitsCompleteTheMissionUnlockTheNextAndPayOut () {
		// The third hit completes the mission. The reward is drawn from 30000 to 49999, and the
		// ammo cost counts three missiles at the helicopter's MissilePrice. For example, with a
		// price of 1000 and a reward of 40000, the total is 1000 - 3000 + 40000 = 38000. That
		// total is saved to "cash", mission 2 is unlocked, and Next loads level2.
		PlayerPrefs.SetInt ("cash", 1000);
		Open ("level1");
		Do ("hit Target1", "hit Target2");
		Assert.Equal ("1/3", Text ("Targetcounter"));
		Do ("hit Target3");
		Assert.NotNull (Shown ("MissionCompdialog"));
		Assert.Equal ("1000 $", Text ("PreviousCash"));
		int reward = int.Parse (Text ("MissionReward").TrimEnd ('$', ' '));
		Assert.InRange (reward, 30000, 49999);
		int used = 3 * GameObject.FindGameObjectWithTag ("Player").GetComponent<AmmoUsedCost> ().MissilePrice;
		Assert.Equal (used + " $", Text ("AmmoUsed"));
		Assert.Equal (1000 - used + reward, PlayerPrefs.GetInt ("cash"));
		Assert.Equal (1000 - used + reward + " $", Text ("TotalCash"));
		Assert.Equal (2, PlayerPrefs.GetInt ("Unlockedmissions"));
		Do ("click Next");
		Assert.Equal ("level2", Application.loadedLevelName);
	}
}
