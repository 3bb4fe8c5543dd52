/*
 * Tests for scripts the host never builds into a scene. Each test puts the script's objects in
 * place by hand with At, Scene, Turret, Missile or Store. It then runs frames, sends messages such
 * as OnCollisionEnter through Strike, or calls the script's public methods. Results are read back
 * from positions, compared with Near to within 0.01 per axis, and from tags, enabled flags,
 * PlayerPrefs, loaded scene names and captured console output. Store also fills the four
 * helicopter fields, which the old-store tests then pass to ChangeHeli.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>The scripts on objects of scenes that the host does not build, run from their messages.</summary>
public class ScriptTests : EngineTest {
	static void Near (Vector3 expected, Vector3 actual) {
		Assert.Equal (expected.x, actual.x, 0.01f);
		Assert.Equal (expected.y, actual.y, 0.01f);
		Assert.Equal (expected.z, actual.z, 0.01f);
	}

	/// <summary>
	/// Objects are tagged "Untagged" unless a tag is given.
	/// </summary>
	static GameObject At (string name, Vector3 position, string tag = "Untagged") {
		var g = new GameObject (name) { tag = tag };
		g.transform.position = position;
		return g;
	}

	/// <summary>
	/// With no builder, the scene loads empty; it only has to exist so a script can load it by
	/// name.
	/// </summary>
	static void Scene (string name, Action build = null) {
		SceneManager.AddScene (name, build ?? (() => { }));
	}

	[Fact]
	public void HeliActivationSwitchesTheEnemyOnOnceThePlayerComesWithinReach () {
		// The player is 150 units out along z and the activation distance is 100, so the enemy's
		// three parts stay disabled. Moving to 99 turns all of them on within one frame.
		GameObject player = At ("Player", new Vector3 (0, 0, 150), "Player");
		GameObject enemy = At ("Enemy", Vector3.zero);
		Behaviour[] parts = { enemy.AddComponent<FlightSystem> (), enemy.AddComponent<FlightOnHit> (), enemy.AddComponent<AIController> () };
		foreach (Behaviour part in parts)
			part.enabled = false;
		enemy.AddComponent<HeliActivation> ().ActivationDistance = 100;
		Run (1);
		Assert.All (parts, part => Assert.False (part.enabled));
		player.transform.position = new Vector3 (0, 0, 99);
		Engine.RunFrame (0.02f);
		Assert.All (parts, part => Assert.True (part.enabled));
	}

	WeaponLauncher Turret (Vector3 player, int range, float delay) {
		// The player carries a collider of radius 2. The turret sits at the origin with no
		// rotation, so it faces +z.
		At ("Player", player, "Player").AddComponent<SphereCollider> ().radius = 2;
		Turretfire turret = At ("Turret", Vector3.zero).AddComponent<Turretfire> ();
		turret.Range = range;
		turret.delay = delay;
		turret.weapon = new GameObject ("Launcher").AddComponent<WeaponLauncher> ();
		turret.weapon.Ammo = 10;
		return turret.weapon;
	}

	[Fact]
	public void TurretFiresAtThePlayerAheadNoMoreThanOncePerDelay () {
		// With the player straight ahead at 50 and a delay of 1, no shot happens in 0.9 s. Only
		// two shots happen by 2.5 s.
		WeaponLauncher weapon = Turret (new Vector3 (0, 0, 50), 100, 1);
		Run (0.9f);
		Assert.Equal (10, weapon.Ammo);
		Run (1.6f);
		Assert.Equal (8, weapon.Ammo);
	}

	[Fact]
	public void TurretTurnsTowardThePlayerAndFiresOnlyWithinAbout26Degrees () {
		// The player is at +x, 90 degrees off the turret's facing. No shot happens in the first
		// 0.2 s, while the turret is still turning. Some shot happens by 0.4 s, and by 1.4 s the
		// turret faces +x.
		WeaponLauncher weapon = Turret (new Vector3 (50, 0, 0), 100, 0);
		Run (0.2f);
		Assert.Equal (10, weapon.Ammo);
		Run (0.2f);
		Assert.True (weapon.Ammo < 10);
		Run (1);
		Near (new Vector3 (1, 0, 0), GameObject.Find ("Turret").transform.forward);
	}

	[Theory]
	[InlineData (100, true)]
	[InlineData (40, false)]
	public void TurretHoldsFireWhenThePlayerIsBlockedOrOutOfRange (int range, bool blocked) {
		// A range of 100 covers the distance of 50, but a wall of radius 3 sits halfway. A range
		// of 40 falls short of 50 with nothing in between.
		WeaponLauncher weapon = Turret (new Vector3 (0, 0, 50), range, 0);
		if (blocked)
			At ("Wall", new Vector3 (0, 0, 25)).AddComponent<SphereCollider> ().radius = 3;
		Run (1);
		Assert.Equal (10, weapon.Ammo);
	}

	/// <summary>Cubs at 0, 15 and 30 along x; a started missile beside them, as its launcher makes it.</summary>
	missile Missile () {
		// The original Explosion object is what gets copied, so a spawned explosion is found as
		// "Explosion(Clone)".
		for (int n = 0; n < 3; n++)
			At ("Cub" + n, new Vector3 (15 * n, 0, 0), "cub");
		missile m = At ("Missile", new Vector3 (0, 0, -2)).AddComponent<missile> ();
		m.maxExplosion = new GameObject ("Explosion");
		// One frame runs so the missile has started before it is struck.
		Engine.RunFrame (0.02f);
		return m;
	}

	static void Strike (missile m, string target, Vector3 point) {
		// Builds a collision with one contact point, delivers it as the OnCollisionEnter message,
		// then runs a frame before the caller checks.
		m.gameObject.SendMessage ("OnCollisionEnter", new Collision { gameObject = GameObject.Find (target), contacts = new[] { new ContactPoint { point = point } } });
		Engine.RunFrame (0.02f);
	}

	[Fact]
	public void MissileDestroysTheCubItHitsDirectly () {
		missile m = Missile ();
		Strike (m, "Cub1", new Vector3 (15, 0, 0));
		Assert.Null (GameObject.Find ("Cub1"));
		Assert.NotNull (GameObject.Find ("Cub0"));
		// A destroyed component compares equal to null.
		Assert.True (m == null);
		Assert.NotNull (GameObject.Find ("Explosion(Clone)"));
		Run (0.5f);
		// Cub0 sits 15 units from the hit point and is still there half a second later.
		Assert.NotNull (GameObject.Find ("Cub0"));
		Assert.NotNull (GameObject.Find ("Cub2"));
	}

	[Fact]
	public void MissileHittingAnythingElseDestroysTheCubsWithin20UnitsAfterAMoment () {
		missile m = Missile ();
		At ("Ground", new Vector3 (0, -1, 0));
		// The hit point at x 5 puts Cub0 5 units away, Cub1 10 and Cub2 25. Only the first two are
		// gone after half a second, and none are gone at once.
		Strike (m, "Ground", new Vector3 (5, 0, 0));
		Assert.True (m == null);
		Assert.NotNull (GameObject.Find ("Cub0"));
		Run (0.5f);
		Assert.Null (GameObject.Find ("Cub0"));
		Assert.Null (GameObject.Find ("Cub1"));
		Assert.NotNull (GameObject.Find ("Cub2"));
	}

	[Fact]
	public void MissileHittingArmsDoesNothingAndExplodesAfterThreeSeconds () {
		missile m = Missile ();
		At ("Arms", Vector3.zero, "arms");
		// A hit on an object tagged arms changes nothing. The missile lasts until about 3.04 s
		// after it was made, then explodes.
		Strike (m, "Arms", Vector3.zero);
		Run (0.5f);
		Assert.True (m != null);
		Assert.Equal (3, GameObject.FindGameObjectsWithTag ("cub").Length);
		Assert.Null (GameObject.Find ("Explosion(Clone)"));
		Run (2.5f);
		Assert.True (m == null);
		Assert.NotNull (GameObject.Find ("Explosion(Clone)"));
	}

	[Fact]
	public void JetsAppearAroundTheCarrierEvery40SecondsUpToQuantity () {
		// The original F16 is itself tagged jet, so one jet is counted before any copy exists. The
		// first copy appears between 1.9 s and 2.1 s, offset from the carrier by x and z in
		// [-2000, 2000) and y in [400, 600).
		var carrier = At ("Carrier", new Vector3 (1000, 0, 1000));
		var jets = new GameObject ("Jets").AddComponent<jetsInstantiation> ();
		jets.F16 = At ("F16", Vector3.zero, "jet");
		jets.carrier = carrier;
		jets.Quantity = 2;
		Run (1.9f);
		Assert.Single (GameObject.FindGameObjectsWithTag ("jet"));
		Run (0.2f);
		GameObject copy = GameObject.Find ("F16(Clone)");
		Vector3 offset = copy.transform.position - carrier.transform.position;
		Assert.InRange (offset.x, -2000, 1999);
		Assert.InRange (offset.y, 400, 599);
		Assert.InRange (offset.z, -2000, 1999);
		// Forty seconds later a second copy makes three jets. With Quantity 2, a further 80 s adds
		// none.
		Run (40);
		Assert.Equal (3, GameObject.FindGameObjectsWithTag ("jet").Length);
		Run (80);
		Assert.Equal (3, GameObject.FindGameObjectsWithTag ("jet").Length);
	}

	[Fact]
	public void FuelRunningOutLoadsTheFirstSceneOfTheBuild () {
		// mainmenu is registered first, so it counts as the build's first scene. The fuel time of
		// 5 keeps level1 loaded at about 4.92 s, and mainmenu is loaded by about 5.12 s.
		Scene ("mainmenu");
		Scene ("level1", () => new GameObject ("Fuel").AddComponent<fuelControler> ().t1 = 5);
		Load ("level1");
		Run (4.9f);
		Assert.Equal ("level1", Application.loadedLevelName);
		Run (0.2f);
		Assert.Equal ("mainmenu", Application.loadedLevelName);
	}

	[Fact]
	public void ResetsBackButtonLoadsTheMainMenu () {
		Scene ("mainmenu");
		Scene ("drone", () => new GameObject ("Reset").AddComponent<Reset> ());
		Load ("drone");
		Engine.RunFrame (0.02f);
		Assert.Equal ("drone", Application.loadedLevelName);
		// Presses the GUI button labelled BACK; the next frame completes the load of mainmenu.
		Engine.ClickGUI ("BACK");
		Engine.RunFrame (0.02f);
		Assert.Equal ("mainmenu", Application.loadedLevelName);
	}

	[Fact]
	public void DroneCameraCloses20PercentOfTheGapEachStepAndLooksAtTheDrone () {
		// The drone is at the origin and the camera at (10, 1, -3). Each frame x goes 10 to 8 to
		// 6.4, a fifth of the remaining gap, while y stays 1 and z stays -3. The camera then faces
		// the drone.
		GameObject drone = At ("Drone", new Vector3 (0, 0, 0));
		DroneCameraScript camera = At ("Camera", new Vector3 (10, 1, -3)).AddComponent<DroneCameraScript> ();
		camera.target = drone.transform;
		Engine.RunFrame (0.02f);
		Near (new Vector3 (8, 1, -3), camera.transform.position);
		Engine.RunFrame (0.02f);
		Near (new Vector3 (6.4f, 1, -3), camera.transform.position);
		Near ((drone.transform.position - camera.transform.position).normalized, camera.transform.forward);
	}

	[Fact]
	public void DroneMotionsAddNoneOrATriangleWave () {
		var nominal = new Vector3 (1, 2, 3);
		// DroneMotionNone returns the nominal position unchanged.
		Assert.Equal (nominal, new DroneMotionNone ().AddRandomMotion (nominal, 0.5f, 0.2f));
		var simple = new DroneMotionSimple ();
		// Successive calls on one DroneMotionSimple instance add to y 0.2, 0.4, 0.6, then back
		// down through 0 to -0.6 and up again, so the instance keeps its phase between calls.
		foreach (float offset in new[] { 0.2f, 0.4f, 0.6f, 0.4f, 0.2f, 0f, -0.2f, -0.4f, -0.6f, -0.4f })
			Near (nominal + Vector3.up * offset, simple.AddRandomMotion (nominal, 0.5f, 0.2f));
	}

	[Fact]
	public void RotorSpinsAboutZElseXElseYAtItsSpeed () {
		// With z and x both set, only z is used: after 90 degrees up has turned to -x and forward
		// is unchanged. With x alone, forward turns to -y. With nothing set, the rotor turns about
		// y and forward becomes +x.
		TigerRotorRotation zx = new GameObject ("ZX").AddComponent<TigerRotorRotation> ();
		zx.z = zx.x = true;
		TigerRotorRotation x = new GameObject ("X").AddComponent<TigerRotorRotation> ();
		x.x = true;
		TigerRotorRotation y = new GameObject ("Y").AddComponent<TigerRotorRotation> ();
		zx.speed = x.speed = y.speed = 90;
		Run (1);
		Near (new Vector3 (-1, 0, 0), zx.transform.up);
		Near (Vector3.forward, zx.transform.forward);
		Near (new Vector3 (0, -1, 0), x.transform.forward);
		Near (new Vector3 (1, 0, 0), y.transform.forward);
	}

	[Fact]
	public void TextActivationShowsTheDescriptionWhileEnabled () {
		var description = new GameObject ("Description");
		description.SetActive (false);
		var text = new GameObject ("Label").AddComponent<TextActivation> ();
		text.Description = description;
		// Switching enabled off and then on runs the enable path once; this test makes no frame
		// run.
		text.enabled = false;
		text.enabled = true;
		Assert.True (description.activeSelf);
		text.enabled = false;
		Assert.False (description.activeSelf);
		// With no Description assigned, disabling prints no error.
		var none = new GameObject ("None").AddComponent<TextActivation> ();
		none.enabled = false;
		Assert.DoesNotContain ("Error", output.ToString ());
	}

	[Fact]
	public void WalkingRobotAnimatesFromTheJoystick () {
		var robot = new GameObject ("Robot");
		Animator animator = robot.AddComponent<Animator> ();
		robot.AddComponent<WalkingRobotScript> ();
		// The Horizontal axis goes to the animator's Direction and the Vertical axis to Speed,
		// both copied as given.
		Input.SetAxis ("Horizontal", 0.5f);
		Input.SetAxis ("Vertical", -1);
		Engine.RunFrame (0.02f);
		Assert.Equal (0.5f, animator.GetFloat ("Direction"));
		Assert.Equal (-1, animator.GetFloat ("Speed"));
	}

	[Fact]
	public void TesteeeeSetsXFromThisFramesDeltaTimeAndPrintsIt () {
		testeeee t = new GameObject ("t").AddComponent<testeeee> ();
		Engine.RunFrame (0.02f);
		// Both frames fit x = 10 + 50 × deltaTime: 0.02 gives 11 and 0.05 gives 12.5. The second
		// value is also printed.
		Assert.Equal (11, t.transform.position.x, 4);
		Engine.RunFrame (0.05f);
		Assert.Equal (12.5, t.transform.position.x, 4);
		Assert.Contains ("12.5", output.ToString ());
	}

	[Fact]
	public void AnalyticsLogsTheButtonsAndTheLevelsEvents () {
		Scene ("level7");
		Scene ("mainmenu");
		// While level7 is loaded, the play and exit buttons and the three level events print their
		// names. The level events carry the level number 7. The store button prints nothing.
		Load ("level7");
		var analytics = new GameObject ("FireBaseAnalytics").AddComponent<FireBaseAnalytics> ();
		// The frame lets the new object set FireBaseAnalytics.instance, which is used below.
		Engine.RunFrame (0.02f);
		analytics.Button_Click ("play");
		analytics.Button_Click ("exit");
		analytics.Button_Click ("store");
		FireBaseAnalytics.instance.levelplaying ();
		analytics.levelcompleted ();
		analytics.levelloosed ();
		Load ("mainmenu");
		analytics = new GameObject ("FireBaseAnalytics").AddComponent<FireBaseAnalytics> ();
		// In mainmenu the three level events print nothing, as the expected output shows.
		analytics.levelplaying ();
		analytics.levelcompleted ();
		analytics.levelloosed ();
		Assert.Equal ("dron_playbtn dron_exitbtn dron_ply7 dron_win7 dron_los7", output.ToString ().Trim ().Replace (Environment.NewLine, " "));
	}

	/// <summary>
	/// Filled by Store and used by the old-store tests.
	/// </summary>
	GameObject gunship, tiger, cobra, hind;

	/// <summary>The older store: the owned Gunship shown, Tiger and Cobra for sale, and a model that is not.</summary>
	StoreController Store () {
		Scene ("mainmenu");
		Scene ("store");
		Load ("store");
		var store = new GameObject ("StoreController").AddComponent<StoreController> ();
		// The Gunship is tagged Player, so the store starts on it as the owned model.
		gunship = At ("Gunship", Vector3.zero, "Player");
		tiger = new GameObject ("Tiger");
		cobra = new GameObject ("Cobra");
		hind = new GameObject ("Hind");
		store.text = Label ();
		store.DollarText = Label ();
		store.Price = Label ();
		// Price starts as "Price: " before the store's first frame.
		store.Price.text = "Price: ";
		Engine.RunFrame (0.02f);
		return store;
	}

	[Fact]
	public void OldStoreShowsEachModelsPrice () {
		StoreController store = Store ();
		// Gunship shows 400000, Tiger 220000 and Cobra 300000. The Hind shows "500000+ $".
		// Choosing a model hides the one shown before.
		Assert.Equal ("Price: 400000$", store.Price.text);
		store.ChangeHeli (tiger);
		Assert.Equal ("Price: 220000$", store.Price.text);
		Assert.False (gunship.activeSelf);
		store.ChangeHeli (cobra);
		Assert.Equal ("Price: 300000$", store.Price.text);
		store.ChangeHeli (hind);
		Assert.Equal ("Price: 500000+ $", store.Price.text);
		store.ChangeHeli (gunship);
		Assert.Equal ("Price: 400000$", store.Price.text);
	}

	[Fact]
	public void OldStoreSellsWhatItCanForMoreThanItsPrice () {
		// Cash equal to the Tiger's price of 220000 is refused; 220001 buys it, leaving 1. The
		// message clears within 3.1 s. The Hind is refused outright, and back loads mainmenu on
		// the next frame.
		PlayerPrefs.SetInt ("cash", 220000);
		StoreController store = Store ();
		Assert.Equal ("220000 $", store.DollarText.text);
		store.BuyHeli ();
		Assert.Equal ("You already have this helicopter", store.text.text);
		store.ChangeHeli (tiger);
		store.BuyHeli ();
		Assert.Equal ("You dont have enough money", store.text.text);
		PlayerPrefs.SetInt ("cash", 220001);
		store.BuyHeli ();
		Assert.Equal ("You get a new helicopter", store.text.text);
		Assert.Equal (1, PlayerPrefs.GetInt ("tigerstat"));
		Assert.Equal ("1 $", store.DollarText.text);
		Run (3.1f);
		Assert.Equal ("", store.text.text);
		store.BuyHeli ();
		Assert.Equal ("You already have this helicopter", store.text.text);
		store.ChangeHeli (hind);
		store.BuyHeli ();
		Assert.Equal ("cant get this in beginner level", store.text.text);
		store.back ();
		Engine.RunFrame (0.02f);
		Assert.Equal ("mainmenu", Application.loadedLevelName);
	}

	[Fact]
	public void TimerShowsMinutesAndSeconds () {
		Text text = Label ();
		Timer timer = new GameObject ("Timer").AddComponent<Timer> ();
		timer.timer = text;
		// 75.5 s shows as 1:15, with the fraction dropped. About 16 s later roughly 59.5 s remain,
		// shown as 0:59.
		timer.timeleft = 75.5f;
		Engine.RunFrame (0.02f);
		Assert.Equal ("1:15", text.text);
		Run (16);
		Assert.Equal ("0:59", text.text);
	}

	[Fact]
	public void Level4RunningOutWakesTheEnemyHelicopterThenEndsInGameOver () {
		Open ("level4");
		// Two seconds are left. The enemy's patrol is still off at 0.9 s and on by 1.1 s, together
		// with its camera. Game-over shows within about four more seconds.
		Timer.instance.timeleft = 2;
		GameObject enemy = GameObject.Find ("Helicopter_1A");
		Run (0.9f);
		Assert.False (enemy.GetComponent<PatrolBehavior> ().enabled);
		Run (0.2f);
		Assert.True (enemy.GetComponent<PatrolBehavior> ().enabled);
		Assert.True (enemy.GetComponentInChildren<Camera> ().enabled);
		Assert.Null (GameObject.Find ("GameOverDialog"));
		Run (4);
		Assert.NotNull (GameObject.Find ("GameOverDialog"));
	}
}
