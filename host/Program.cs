// The start: a console program that plays Unity's part. It lists the scenes, loads the first one,
// runs frames and takes typed commands, one a line, on standard input.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Program {
	const float Frame = 0.02f;

	public static void Main () {
		Start ();
		string line;
		while (!Engine.quitRequested && (line = Console.ReadLine ()) != null && Do (line)) {
		}
	}

	/// <summary>Loads the first scene and runs its first frame.</summary>
	public static void Start () {
		Scenes.Register ();
		Application.LoadLevel (0);
		Step ();
	}

	/// <summary>Runs a frame; a scene it loads is first seen after its own first frame, as in Unity.</summary>
	static void Step () {
		int loads = Scenes.loads;
		Engine.RunFrame (Frame);
		if (Scenes.loads != loads)
			Engine.RunFrame (Frame);
	}

	/// <summary>Carries out one command; false once it is quit.</summary>
	public static bool Do (string line) {
		string[] words = line.Trim ().Split (new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
		string arg = words.Length > 1 ? words[1] : "";
		switch (words.FirstOrDefault ()) {
		case null:
			return true;
		case "click":
			Button button = Object.FindObjectsOfType<Button> ().FirstOrDefault (b => b.name == arg);
			if (button == null) {
				Console.WriteLine ("no active button " + arg);
				return true;
			}
			button.onClick.Invoke ();
			Step ();
			return true;
		case "key":
			if (!Enum.TryParse (arg, out KeyCode key)) {
				Console.WriteLine ("no key " + arg + " (key Escape)");
				return true;
			}
			Engine.PressKey (key);
			Step ();
			return true;
		case "wait":
			if (!float.TryParse (arg, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds)) {
				Console.WriteLine ("wait takes seconds, as in: wait 1.5");
				return true;
			}
			for (int n = (int)Math.Round (seconds / Frame); n > 0 && !Engine.quitRequested; n--)
				Step ();
			return true;
		case "hit":
			Hit (arg);
			return true;
		case "show":
			Show ();
			return true;
		case "quit":
			return false;
		default:
			Console.WriteLine ("cannot read '" + line.Trim () + "': commands are click NAME, key Escape, wait SECONDS, hit NAME, show, quit");
			return true;
		}
	}

	/// <summary>The Player's launcher fires, where it has one; the game's missile is made beside the target, started, and the collision delivered as the physics engine would.</summary>
	static void Hit (string name) {
		GameObject target = GameObject.Find (name);
		if (target == null) {
			Console.WriteLine ("no active object " + name);
			return;
		}
		GameObject player = GameObject.FindGameObjectWithTag ("Player");
		WeaponLauncher launcher = player != null ? player.GetComponentInChildren<WeaponLauncher> () : null;
		if (launcher != null)
			launcher.Shoot ();
		var explosion = new GameObject ("Explosion");
		explosion.SetActive (false);
		missile m = new GameObject ("Missile").AddComponent<missile> ();
		m.maxExplosion = explosion;
		m.transform.position = target.transform.position - Vector3.forward;
		Step ();
		m.gameObject.SendMessage ("OnCollisionEnter", new Collision { gameObject = target, contacts = new[] { new ContactPoint { point = target.transform.position } } });
		Step ();
		Step ();
	}

	/// <summary>The scene, the helicopter on show, and each active text, image and button.</summary>
	static void Show () {
		Console.WriteLine ("scene " + Application.loadedLevelName);
		GameObject player = GameObject.FindGameObjectWithTag ("Player");
		if (player != null)
			Console.WriteLine ("  helicopter " + player.name);
		foreach (Text t in Object.FindObjectsOfType<Text> ())
			Console.WriteLine ("  text " + t.name + ": " + t.text);
		foreach (Image i in Object.FindObjectsOfType<Image> ())
			Console.WriteLine ("  image " + i.name + ": " + (i.sprite != null ? i.sprite.name : "none"));
		Console.WriteLine ("  buttons: " + string.Join (", ", Object.FindObjectsOfType<Button> ().Select (b => b.name)));
	}
}
