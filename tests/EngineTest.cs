using System;
using System.IO;
using UnityEngine;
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
}
