// The game's scenes, built in code with the components and field values the scenes would give
// them. Sprites, clips and prefabs are blank placeholder objects with a name.
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Scenes {
	/// <summary>How many scenes have loaded.</summary>
	public static int loads;

	/// <summary>Lists the scenes in build order; each prints its name as it loads.</summary>
	public static void Register () {
		Add ("mainmenu", MainMenu);
		Add ("loadingScene", () => new GameObject ("Loader1").AddComponent<Loader1> ());
		Add ("storeScene2", Store);
		Add ("Missions", Missions);
		for (int n = 1; n <= 10; n++) {
			string name = "level" + n;
			Add (name, () => Level (name));
		}
	}

	static void Add (string name, Action build) {
		SceneManager.AddScene (name, () => {
			Console.WriteLine ("scene " + name);
			loads++;
			build ();
		});
	}

	static GameObject Obj (string name, GameObject parent = null, bool active = true, string tag = "Untagged") {
		var g = new GameObject (name) { tag = tag };
		g.SetActive (active);
		if (parent != null)
			g.transform.SetParent (parent.transform);
		return g;
	}

	static Text Label (string name, GameObject parent = null, string text = "") {
		Text t = Obj (name, parent).AddComponent<Text> ();
		t.text = text;
		return t;
	}

	static Image Picture (string name, GameObject parent, Sprite sprite) {
		Image i = Obj (name, parent).AddComponent<Image> ();
		i.sprite = sprite;
		return i;
	}

	/// <summary>A button wired to a script's method; an Image only where a script sets its sprite.</summary>
	static Button Press (string name, GameObject parent, UnityAction click, bool image = false) {
		GameObject g = Obj (name, parent);
		if (image)
			g.AddComponent<Image> ();
		Button b = g.AddComponent<Button> ();
		b.onClick.AddListener (click);
		return b;
	}

	static Sprite Art (string name) {
		return new Sprite { name = name };
	}

	static AudioClip Click () {
		return new AudioClip { name = "click" };
	}

	static GameObject Showcase (string name, bool active) {
		GameObject g = Obj (name, null, active, "Player");
		g.AddComponent<AudioSource> ();
		return g;
	}

	static void MainMenu () {
		var c = new GameObject ("MainMenuController").AddComponent<MainMenuController> ();
		c.Appache = Showcase ("Gunship", true);
		c.Tiger = Showcase ("Tiger", false);
		c.Cobra = Showcase ("Cobra", false);
		c.Havoc = Showcase ("havoc", false);
		c.Mi17 = Showcase ("mi17showcase", false);
		c.currentheli = c.Appache;
		Obj ("FighterAI").AddComponent<AudioSource> ().Play ();
		Obj ("Mi24").AddComponent<AudioSource> ().Play ();
		GameObject camera = Obj ("Main Camera", null, true, "MainCamera");
		camera.AddComponent<Camera> ();
		camera.AddComponent<AudioSource> ();
		var analytics = new GameObject ("FireBaseAnalytics").AddComponent<FireBaseAnalytics> ();
		c.title = Obj ("title");
		c.Menu = Obj ("Menu");
		Press ("Play", c.Menu, () => { c.play (); analytics.Button_Click ("play"); });
		Press ("Store", c.Menu, c.Store);
		Press ("Next", c.Menu, c.Next);
		Press ("Previous", c.Menu, c.Previous);
		Press ("Upgrade", c.Menu, c.Upgrade);
		Press ("Settings", c.Menu, c.settings);
		Press ("Exit", c.Menu, () => { c.share (); analytics.Button_Click ("exit"); });
		Press ("More", c.Menu, c.more);
		Press ("Rate", c.Menu, c.Rate);
		Press ("Video", c.Menu, c.ShowVideoDialog);
		c.quitdialog = Obj ("quitdialog", null, false);
		Press ("Yes", c.quitdialog, c.QuitApp);
		Press ("No", c.quitdialog, c.Dissmissquit);
		c.SettingDialauge = Obj ("SettingDialauge", null, false);
		c.soundButton = Press ("Sound", c.SettingDialauge, c.sound, true);
		c.calliberationButton = Press ("Calibration", c.SettingDialauge, c.Calliberation, true);
		Press ("Back", c.SettingDialauge, c.back);
		c.Videodialog = Obj ("Videodialog", null, false);
		Press ("Close", c.Videodialog, c.CloseVideoDialog);
		c.dollars = Label ("dollars");
		c.S_on = Art ("S_on");
		c.S_off = Art ("S_off");
		c.click = Click ();
	}

	static void Store () {
		var s = new GameObject ("StoreController2").AddComponent<StoreController2> ();
		s.Appache = Obj ("Gunship", null, false);
		s.Tiger = Obj ("Tiger", null, false);
		s.Cobra = Obj ("Cobra", null, false);
		s.Havoc = Obj ("havoc", null, false);
		s.Mi17 = Obj ("mi17showcase", null, false);
		GameObject chinook = Obj ("Chinook", null, false);
		s.text = Label ("text");
		s.DollarText = Label ("DollarText");
		s.Price = Label ("Price", null, "Price: ");
		s.Life = Label ("Life");
		s.Speed = Label ("Speed");
		s.MissileCpacity = Label ("MissileCpacity");
		s.purchse = Press ("Enter", null, s.enter, true);
		s.play = Art ("play");
		s.Purchs = Art ("Purchs");
		s.Upgrade = Press ("Upgrade", null, s.Upgrde);
		s.PriceTag = Obj ("PriceTag");
		s.CommingSoon = Obj ("CommingSoon", null, false);
		s.RateUs = Obj ("RateUs", null, false);
		Press ("Rate", s.RateUs, s.rate);
		Press ("Later", s.RateUs, s.DissmisRate);
		s.Videodialog = Obj ("Videodialog", null, false);
		Press ("Close", s.Videodialog, s.CloseVideoDialog);
		Press ("Video", null, s.ShowVideoDialog);
		Press ("Gunship", null, () => s.ChangeHeli (s.Appache));
		Press ("Tiger", null, () => s.ChangeHeli (s.Tiger));
		Press ("Cobra", null, () => s.ChangeHeli (s.Cobra));
		Press ("Havoc", null, () => s.ChangeHeli (s.Havoc));
		Press ("Mi17", null, () => s.ChangeHeli (s.Mi17));
		Press ("Chinook", null, () => s.ChangeHeli (chinook));
		Press ("Back", null, s.back);
		s.click = Click ();
	}

	static void Missions () {
		var m = new GameObject ("Missions").AddComponent<Missions> ();
		m.Loadingtext = Label ("Loadingtext");
		m.LoadingBar = Picture ("LoadingBar", null, Art ("bar"));
		m.locks = new GameObject[9];
		Sprite padlock = Art ("lock");
		for (int n = 1; n <= 10; n++) {
			string level = "level" + n;
			GameObject button = Press ("Level" + n, null, () => m.LoadLevel (level)).gameObject;
			if (n > 1)
				m.locks[n - 2] = Picture ("lock" + n, button, padlock).gameObject;
		}
		Press ("Back", null, m.back);
		m.click = Click ();
	}

	static GameObject PlayerHeli (string name, int hp, float speed, int ammo) {
		GameObject g = Obj (name, null, false, "Player");
		g.AddComponent<HeliController> ().speedmax = speed;
		g.AddComponent<DamageManager> ().HP = hp;
		g.AddComponent<RadarSystem> ();
		g.AddComponent<AmmoUsedCost> ();
		g.AddComponent<AudioSource> ();
		Obj ("Launcher", g).AddComponent<WeaponLauncher> ().Ammo = ammo;
		return g;
	}

	static void Level (string name) {
		var a = new GameObject ("CurrentHeliActivation").AddComponent<CurrentHeliActivation> ();
		a.Appache = PlayerHeli ("Gunship", 600, 60, 12);
		a.Tiger = PlayerHeli ("Tiger", 700, 65, 16);
		a.Cobra = PlayerHeli ("Cobra", 700, 70, 15);
		a.Havoc = PlayerHeli ("Havoc", 1000, 80, 22);
		a.Mi17 = PlayerHeli ("Mi17", 600, 40, 25);

		GameObject controller = Obj ("GameController");
		Pause p = controller.AddComponent<Pause> ();
		MissionCompleteController mc = controller.AddComponent<MissionCompleteController> ();
		controller.AddComponent<gamecontroler> ();
		p.click = Click ();

		var h = new GameObject ("HealthController").AddComponent<HealthController> ();
		p.TopBar = Obj ("TopBar");
		Press ("Pause", p.TopBar, p.pause);
		h.CalliberateButton = Press ("Calibrate", p.TopBar, h.Calliberate).gameObject;
		Press ("Back", p.TopBar, h.back);
		mc.Targetcounter = Label ("Targetcounter", p.TopBar);
		h.dollars = Label ("dollars", p.TopBar);
		Sprite full = Art ("Full");
		var bar = new Image[10];
		for (int n = 0; n < 10; n++)
			bar[n] = Picture ("Health" + (n + 1), p.TopBar, full);
		h.I1 = bar[0]; h.I2 = bar[1]; h.I3 = bar[2]; h.I4 = bar[3]; h.I5 = bar[4];
		h.I6 = bar[5]; h.I7 = bar[6]; h.I8 = bar[7]; h.I9 = bar[8]; h.I10 = bar[9];
		h.Empty = Art ("Empty");

		p.PauseMenu = Obj ("PauseMenu", null, false);
		Press ("Resume", p.PauseMenu, p.Resume);
		Press ("Menu", p.PauseMenu, p.Menu);
		Press ("Restart", p.PauseMenu, p.Restart);
		p.PauseTip = Label ("PauseTip", p.PauseMenu);
		p.GameOverDialog = Obj ("GameOverDialog", null, false);
		Press ("Restart", p.GameOverDialog, p.Restart);
		Press ("Menu", p.GameOverDialog, p.Menu);
		p.gameOverTip = Label ("gameOverTip", p.GameOverDialog);
		p.MissionCompdialog = Obj ("MissionCompdialog", null, false);
		Press ("Next", p.MissionCompdialog, p.next);
		Press ("Menu", p.MissionCompdialog, p.Menu);
		p.PreviousCashText = Label ("PreviousCash", p.MissionCompdialog);
		p.DestructionCashText = Label ("DestructionCash", p.MissionCompdialog);
		p.AmmoUsedText = Label ("AmmoUsed", p.MissionCompdialog);
		p.MissionRewardText = Label ("MissionReward", p.MissionCompdialog);
		p.TotalCashText = Label ("TotalCash", p.MissionCompdialog);

		for (int n = 1; n <= 3; n++)
			Obj ("Target" + n, null, true, "cub").transform.position = new Vector3 (100 * n, 0, 300);

		var typing = new GameObject ("Typing");
		Typing t = typing.AddComponent<Typing> ();
		typing.AddComponent<AudioSource> ().Play ();
		t.objective = Label ("objective");
		t.Play = Obj ("Play", null, false);

		if (name == "level4" || name == "level6") {
			Timer timer = Obj ("Timer").AddComponent<Timer> ();
			timer.timer = Label ("time");
			timer.timeleft = 90;
		}
		if (name == "level4") {
			GameObject enemy = Obj ("Helicopter_1A");
			enemy.AddComponent<PatrolBehavior> ().enabled = false;
			Obj ("Camera", enemy).AddComponent<Camera> ().enabled = false;
		}
		if (name == "level6")
			Obj ("TimeBomb").AddComponent<TimeBomb> ();
	}
}
