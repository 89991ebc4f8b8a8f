// The start, standing in for the Unity player: `dotnet run` loads scene 0 and plays the player's
// actions read from standard input, one a line, until it ends (the README lists them). Tests drive
// the same calls.
using System;
using System.Globalization;
using UnityEngine;

public static class Player {

	public static void Main () {
		Load (0);
		string line;
		while ((line = Console.ReadLine ()) != null) {
			string[] words = line.Split (' ', 3, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0 || words [0].StartsWith ("#")) {
				continue;
			}
			switch (words [0]) {
			case "wait":
				Wait (float.Parse (words [1], CultureInfo.InvariantCulture));
				break;
			case "tap":
				Tap (words [1]);
				break;
			case "drag":
				Drag (words [1], words [2]);
				break;
			case "look":
				Look (words [1]);
				break;
			default:
				Debug.Log ("unknown command: " + line);
				break;
			}
		}
	}

	// The scene loads at the end of this frame and starts with the next.
	public static void Load (int level) {
		Application.LoadLevel (level);
		Engine.Frame ();
	}

	public static void Wait (float seconds) {
		for (int i = (int)Math.Round (seconds / Time.deltaTime); i > 0; i--) {
			Engine.Frame ();
		}
	}

	public static void Tap (string name) {
		tk2dButton button = GameObject.Find (name)?.GetComponent<tk2dButton> ();
		if (button == null || !button.enabled) {
			Debug.Log ("tap " + name + " refused: the button is disabled");
			return;
		}
		button.Click ();
	}

	// Presses on the item, drags it to the target (an object's name, or "X Y" in world units) and
	// releases it, one frame each.
	public static void Drag (string name, string target) {
		GameObject item = GameObject.Find (name);
		if (item == null || item.GetComponent<Drag> () == null) {
			Debug.Log ("drag " + name + " refused: it can't be dragged now");
			return;
		}
		Input.mousePosition = item.transform.position;
		item.SendMessage ("OnMouseDown");
		Engine.Frame ();
		Input.mousePosition = Point (target);
		item.SendMessage ("OnMouseDrag");
		Engine.Frame ();
		item.SendMessage ("OnMouseUp");
		Engine.Frame ();
	}

	static Vector3 Point (string target) {
		string[] xy = target.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		float x, y;
		if (xy.Length == 2 && float.TryParse (xy [0], NumberStyles.Float, CultureInfo.InvariantCulture, out x)
			&& float.TryParse (xy [1], NumberStyles.Float, CultureInfo.InvariantCulture, out y)) {
			return new Vector3 (x, y);
		}
		return GameObject.Find (target).transform.position;
	}

	public static void Look (string name) {
		GameObject item = GameObject.Find (name);
		if (item == null) {
			Debug.Log (name + ": gone");
			return;
		}
		Transform t = item.transform;
		Debug.Log (string.Format (CultureInfo.InvariantCulture, "{0}: position {1} scale {2} rotation {3:0.##} alpha {4:0.##} button {5} parent {6} tag {7}",
			name, t.position, t.localScale, t.localRotation.eulerAngles.z, item.GetComponent<tk2dSprite> ().color.a,
			item.GetComponent<tk2dButton> ().enabled ? "on" : "off", t.parent == null ? "none" : t.parent.name, item.tag));
	}
}
