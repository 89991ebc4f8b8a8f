// Stand-in for the Unity engine (UnityEngine), which no registry serves: the classes and members
// that the game's scripts call, run by Engine, a frame loop of 0.02 s game time that plays as fast
// as it can. The scenes are not loaded from files: Scenes.cs says what stands in for them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace UnityEngine.UI {
	// Only has to exist: CuttingFruits imports it and uses none of it.
}

namespace UnityEngine {

	public class Object {
		internal bool removed;

		public virtual string name { get; set; }

		// Takes effect at the end of the frame; a GameObject goes with its children.
		public static void Destroy (Object obj) {
			Engine.destroyed.Add (obj);
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		// The unwritten scenes' objects are made on first ask, as blank placeholders at the origin;
		// a name destroyed in this scene stays gone.
		public static GameObject Find (string name) {
			GameObject found = Engine.objects.Find (o => o.name == name);
			if (found == null && !Engine.gone.Contains (name)) {
				found = new GameObject (name) { tag = Scenes.Tag (name) };
			}
			return found;
		}

		public static GameObject[] FindGameObjectsWithTag (string tag) {
			return Engine.objects.FindAll (o => o.tag == tag).ToArray ();
		}

		public T AddComponent<T> () where T : Component {
			return (T)AddComponent (typeof (T));
		}

		public Component AddComponent (Type type) {
			Component component = (Component)Activator.CreateInstance (type);
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		// The engine's and tk2d's components are supplied on first ask, as the scene would have
		// given them; the game's own scripts come only from AddComponent.
		public T GetComponent<T> () where T : Component {
			foreach (Component component in components) {
				if (component is T found) {
					return found;
				}
			}
			return typeof (MonoBehaviour).IsAssignableFrom (typeof (T)) ? null : AddComponent<T> ();
		}

		// Calls the method on every behaviour of the object that has it.
		public void SendMessage (string methodName) {
			foreach (Component component in components.ToArray ()) {
				(component as MonoBehaviour)?.Call (methodName);
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		public void Invoke (string methodName, float time) {
			Engine.invokes.Add (new Engine.Routine { owner = this, name = methodName, due = Engine.now + time });
		}

		// Runs at once up to its first yield.
		public void StartCoroutine (IEnumerator routine) {
			Engine.Step (new Engine.Routine { owner = this, routine = routine });
		}

		public void StartCoroutine (string methodName) {
			Engine.Step (new Engine.Routine { owner = this, name = methodName, routine = (IEnumerator)Call (methodName) });
		}

		public void StopCoroutine (string methodName) {
			foreach (Engine.Routine routine in Engine.routines.FindAll (r => r.owner == this && r.name == methodName)) {
				routine.stopped = true;
				Engine.routines.Remove (routine);
			}
		}

		internal object Call (string methodName) {
			MethodInfo method = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return method == null ? null : method.Invoke (this, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}

	// Children follow their parent's moves; the parent's rotation and scale are not passed on.
	public class Transform : Component {
		Transform parentTransform;
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		public Quaternion localRotation;

		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		// Setting it keeps the world position.
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 keep = position;
				parentTransform = value;
				position = keep;
			}
		}
	}

	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3 (Vector2 v) { return new Vector3 (v.x, v.y); }
		public static implicit operator Vector2 (Vector3 v) { return new Vector2 (v.x, v.y); }
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z = 0) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public float magnitude { get { return MathF.Sqrt (x * x + y * y + z * z); } }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }

		public override string ToString () {
			return string.Format (CultureInfo.InvariantCulture, "({0:0.00}, {1:0.00}, {2:0.00})", x, y, z);
		}
	}

	public struct Quaternion {
		public Vector3 eulerAngles;

		public static Quaternion Euler (float x, float y, float z) {
			return new Quaternion { eulerAngles = new Vector3 (x, y, z) };
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a = 1) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public struct Bounds {
		public Vector3 min, max;
	}

	public class Renderer : Component {
		public int sortingOrder;

		// A unit box scaled by the object's localScale, centred on it.
		public Bounds bounds {
			get { return new Bounds { min = transform.position - transform.localScale * 0.5f, max = transform.position + transform.localScale * 0.5f }; }
		}
	}

	public class AudioSource : Component {
		public void Play () {
			Debug.Log ("sound " + name);
		}

		public void Stop () {
		}
	}

	public class ParticleSystem : Component {
		public void Play () {
			Debug.Log ("particles " + name);
		}

		public void Stop () {
		}
	}

	public class BoxCollider : Component {
		public Vector3 size = new Vector3 (1, 1, 1);
	}

	public class BoxCollider2D : Behaviour {
	}

	public class Rigidbody2D : Component {
	}

	[AttributeUsage (AttributeTargets.Class)]
	public class RequireComponent : Attribute {
		public RequireComponent (Type requiredComponent) {
		}
	}

	// One screen unit is one world unit.
	public class Camera {
		public static readonly Camera main = new Camera ();

		public Vector3 ScreenToWorldPoint (Vector3 position) {
			return position;
		}
	}

	public static class Input {
		public static Vector3 mousePosition;
		public static bool multiTouchEnabled = true;
	}

	public static class Cursor {
		public static bool visible = true;
	}

	public static class Time {
		public const float deltaTime = 0.02f;
	}

	public static class Debug {
		// A line of what the game shows or plays, with the game time.
		public static void Log (object message) {
			Console.WriteLine (string.Format (CultureInfo.InvariantCulture, "{0,7:0.00} {1}", Engine.now, message));
		}
	}

	public static class Application {
		public static int loadedLevel;

		// Takes effect at the end of the frame.
		public static void LoadLevel (int index) {
			Engine.level = index;
		}

		public static void OpenURL (string url) {
			Debug.Log ("open " + url);
		}
	}

	public class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	// The frame loop in place of Unity's player: Start for behaviours not yet started, Update for
	// enabled ones, due Invoke calls and coroutines, then the pending Destroy calls and LoadLevel.
	public static class Engine {
		internal class Routine {
			public MonoBehaviour owner;
			public string name;
			public IEnumerator routine;
			public double due;
			public bool stopped;
		}

		const double early = 1e-4;
		static long frames;
		public static double now;
		internal static int level = -1;
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly HashSet<string> gone = new HashSet<string> ();
		internal static readonly List<Object> destroyed = new List<Object> ();
		internal static readonly List<Routine> invokes = new List<Routine> ();
		internal static readonly List<Routine> routines = new List<Routine> ();

		public static void Frame () {
			now = ++frames * (double)Time.deltaTime;
			List<MonoBehaviour> behaviours = new List<MonoBehaviour> ();
			foreach (GameObject o in objects.ToArray ()) {
				foreach (Component component in o.components.ToArray ()) {
					if (component is MonoBehaviour behaviour) {
						behaviours.Add (behaviour);
					}
				}
			}
			foreach (MonoBehaviour behaviour in behaviours) {
				if (!behaviour.started) {
					behaviour.started = true;
					behaviour.Call ("Start");
				}
			}
			foreach (MonoBehaviour behaviour in behaviours) {
				if (behaviour.enabled) {
					behaviour.Call ("Update");
				}
			}
			foreach (Routine call in invokes.ToArray ()) {
				if (call.due <= now + early && invokes.Remove (call)) {
					call.owner.Call (call.name);
				}
			}
			foreach (Routine routine in routines.ToArray ()) {
				if (!routine.stopped && routine.due <= now + early) {
					Step (routine);
				}
			}
			EndOfFrame ();
		}

		internal static void Step (Routine routine) {
			routines.Remove (routine);
			if (routine.routine.MoveNext () && !routine.stopped) {
				WaitForSeconds wait = routine.routine.Current as WaitForSeconds;
				routine.due = now + (wait == null ? 0 : wait.seconds);
				routines.Add (routine);
			}
		}

		static void EndOfFrame () {
			foreach (Object obj in destroyed.ToArray ()) {
				if (obj is GameObject o) {
					Remove (o);
				} else if (obj is Component component) {
					component.gameObject.components.Remove (component);
					component.removed = true;
				}
			}
			destroyed.Clear ();
			invokes.RemoveAll (call => call.owner.removed);
			routines.RemoveAll (routine => routine.owner.removed);
			if (level >= 0) {
				objects.Clear ();
				gone.Clear ();
				invokes.Clear ();
				routines.Clear ();
				Application.loadedLevel = level;
				level = -1;
				Type script = Scenes.Build [Application.loadedLevel];
				Debug.Log ("scene " + Application.loadedLevel + " " + script.Name);
				new GameObject (script.Name).AddComponent (script);
			}
		}

		static void Remove (GameObject o) {
			foreach (GameObject child in objects.FindAll (c => c.transform.parent == o.transform)) {
				Remove (child);
			}
			objects.Remove (o);
			gone.Add (o.name);
			foreach (Component component in o.components) {
				component.removed = true;
			}
		}
	}
}
