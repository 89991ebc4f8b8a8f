// Stand-in for iTween and iTweenPath, the tweening library that the scripts call, which no registry
// serves: a small working replacement. A tween is a component on its object, updated each frame:
// after its delay it starts from the object's current value, eases to the values given, loops or
// sends oncomplete and removes itself.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour {

	public enum EaseType { linear, easeInElastic, easeOutElastic, easeOutBounce }

	public enum LoopType { none, loop }

	static readonly System.Random random = new System.Random (1);

	string type;
	Hashtable args;
	float elapsed;
	float delay;
	float time;
	bool running;
	Vector3 from;
	Vector3 to;

	public static Hashtable Hash (params object[] args) {
		Hashtable hash = new Hashtable ();
		for (int i = 0; i + 1 < args.Length; i += 2) {
			hash [args [i]] = args [i + 1];
		}
		return hash;
	}

	public static void MoveTo (GameObject target, Hashtable args) {
		Launch (target, "move", args);
	}

	public static void RotateTo (GameObject target, Hashtable args) {
		Launch (target, "rotate", args);
	}

	public static void ScaleTo (GameObject target, Hashtable args) {
		Launch (target, "scale", args);
	}

	// Jitters the scale around where it started by up to x and y, and ends there.
	public static void ShakeScale (GameObject target, Hashtable args) {
		Launch (target, "shake", args);
	}

	public static void Pause (GameObject target) {
		foreach (iTween tween in Tweens (target)) {
			tween.enabled = false;
		}
	}

	public static void Resume (GameObject target) {
		foreach (iTween tween in Tweens (target)) {
			tween.enabled = true;
		}
	}

	public static void Stop (GameObject target) {
		foreach (iTween tween in Tweens (target)) {
			tween.End ();
		}
	}

	static iTween[] Tweens (GameObject target) {
		return target.components.OfType<iTween> ().ToArray ();
	}

	static void Launch (GameObject target, string type, Hashtable args) {
		iTween tween = target.AddComponent<iTween> ();
		tween.type = type;
		tween.args = args;
		tween.delay = Number (args, "delay", 0);
		tween.time = Number (args, "time", 1);
	}

	// Numbers come as int, float or double.
	static float Number (Hashtable args, string key, float otherwise) {
		return args.Contains (key) ? Convert.ToSingle (args [key]) : otherwise;
	}

	void End () {
		enabled = false;
		Destroy (this);
	}

	void Update () {
		elapsed += Time.deltaTime;
		if (elapsed < delay) {
			return;
		}
		if (!running) {
			Begin ();
		}
		float t = time > 0 ? Math.Min (1, (elapsed - delay) / time) : 1;
		Apply (t);
		if (t < 1) {
			return;
		}
		if (args ["looptype"] is LoopType.loop) {
			elapsed = delay;
			return;
		}
		End ();
		if (args ["oncomplete"] is string message) {
			(args ["oncompletetarget"] as GameObject ?? gameObject).SendMessage (message);
		}
	}

	// A new tween replaces a running one of the same kind on its object.
	void Begin () {
		running = true;
		foreach (iTween other in Tweens (gameObject)) {
			if (other != this && other.running && other.type == type) {
				other.End ();
			}
		}
		from = Value ();
		to = type == "shake" ? new Vector3 (0, 0, 0) : from;
		to.x = Number (args, "x", to.x);
		to.y = Number (args, "y", to.y);
		to.z = Number (args, "z", to.z);
		if (args.Contains ("speed")) {
			time = (to - from).magnitude / Number (args, "speed", 1);
		}
	}

	Vector3 Value () {
		switch (type) {
		case "move":
			return args ["islocal"] is true ? transform.localPosition : transform.position;
		case "rotate":
			return transform.localRotation.eulerAngles;
		default:
			return transform.localScale;
		}
	}

	void Apply (float t) {
		Vector3 value = from + (to - from) * Ease (args ["easetype"] is EaseType ease ? ease : EaseType.linear, t);
		switch (type) {
		case "move":
			if (args ["islocal"] is true) {
				transform.localPosition = value;
			} else {
				transform.position = value;
			}
			break;
		case "rotate":
			transform.localRotation = Quaternion.Euler (value.x, value.y, value.z);
			break;
		case "scale":
			transform.localScale = value;
			break;
		case "shake":
			transform.localScale = from + new Vector3 (to.x * Jitter (), to.y * Jitter (), to.z * Jitter ()) * (1 - t);
			break;
		}
	}

	static float Jitter () {
		return (float)(random.NextDouble () * 2 - 1);
	}

	// The standard easing formulas (Penner's), from 0 at t = 0 to 1 at t = 1.
	static float Ease (EaseType ease, float t) {
		const float period = 0.3f;
		if (ease == EaseType.linear || t <= 0 || t >= 1) {
			return t;
		}
		if (ease == EaseType.easeInElastic) {
			return -MathF.Pow (2, 10 * (t - 1)) * MathF.Sin ((t - 1 - period / 4) * 2 * MathF.PI / period);
		}
		if (ease == EaseType.easeOutElastic) {
			return MathF.Pow (2, -10 * t) * MathF.Sin ((t - period / 4) * 2 * MathF.PI / period) + 1;
		}
		if (t < 1 / 2.75f) {
			return 7.5625f * t * t;
		}
		if (t < 2 / 2.75f) {
			t -= 1.5f / 2.75f;
			return 7.5625f * t * t + 0.75f;
		}
		if (t < 2.5f / 2.75f) {
			t -= 2.25f / 2.75f;
			return 7.5625f * t * t + 0.9375f;
		}
		t -= 2.625f / 2.75f;
		return 7.5625f * t * t + 0.984375f;
	}
}

public class iTweenPath {
	// The nodes of a path that the scene holds. The stand-in scenes hold none, so there is none to
	// give, and a MoveTo along it leaves its object where it is.
	public static Vector3[] GetPath (string requestedName) {
		return null;
	}
}
