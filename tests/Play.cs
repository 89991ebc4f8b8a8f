using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is one world: tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Drives the game as the start does, with the printed lines caught for each test.
/// </summary>
public abstract class Play {
	protected readonly StringWriter output = new StringWriter ();

	protected Play () {
		Console.SetOut (output);
	}

	protected static float Alpha (string name) {
		return GameObject.Find (name).GetComponent<tk2dSprite> ().color.a;
	}

	protected static bool Enabled (string button) {
		return GameObject.Find (button).GetComponent<tk2dButton> ().enabled;
	}

	protected static Vector3 Position (string name) {
		return GameObject.Find (name).transform.position;
	}

	// Drags each item to the target once its turn has come, waiting the given seconds after each.
	protected static void DragEach (string target, float wait, params string[] items) {
		foreach (string item in items) {
			Player.Drag (item, target);
			Player.Wait (wait);
		}
	}

	protected static void TapEach (float wait, params string[] buttons) {
		foreach (string button in buttons) {
			Player.Tap (button);
			Player.Wait (wait);
		}
	}

	// The next button is shown and leads to the given scene.
	protected static void NextLeadsTo (int level) {
		Assert.Equal (1, Alpha ("nextButton"));
		Player.Tap ("nextButton");
		Player.Wait (0.1f);
		Assert.Equal (level, Application.loadedLevel);
	}

	protected int Count (string text) {
		return output.ToString ().Split ('\n').Count (line => line.Contains (text));
	}
}
