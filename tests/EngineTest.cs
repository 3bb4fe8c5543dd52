using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is static: tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Each test begins on a fresh engine, with what the game prints caught.</summary>
public abstract class EngineTest {
	protected readonly StringWriter output = new StringWriter ();

	protected EngineTest () {
		Engine.Reset ();
		Console.SetOut (output);
	}

	protected static void Run (float seconds) {
		for (int n = (int)Math.Round (seconds / 0.02f); n > 0; n--)
			Engine.RunFrame (0.02f);
	}

	/// <summary>Loads a listed scene: its objects are built and woken.</summary>
	protected static void Load (string scene) {
		Application.LoadLevel (scene);
		Engine.RunFrame (0.02f);
	}

	/// <summary>Starts the host, then opens one of its scenes as it would be seen.</summary>
	protected static void Open (string scene) {
		Program.Start ();
		Application.LoadLevel (scene);
		Program.Do ("wait 0.02");
	}

	protected static Text Label () {
		return new GameObject ("text").AddComponent<Text> ();
	}
}
