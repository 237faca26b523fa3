// Stand-in for the Unity engine, written from the calls the scripts in src/ make. It is not the
// engine: it holds those members only, and the little a host needs to run them (Host, below: one
// frame loop, the running scene, a touch and a clicked button).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;

		/// <summary>
		/// Clones the whole object of a GameObject or component into the running scene, and returns
		/// the clone or the clone's matching component.
		/// </summary>
		public static T Instantiate<T> (T original, Vector3 position, Quaternion rotation) where T : Object {
			var source = original as GameObject ?? ((Component)(Object)original).gameObject;
			var clone = new GameObject(source.name) { tag = source.tag };
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			foreach (var component in source.components) {
				var copy = (Component)component.MemberwiseClone();
				copy.gameObject = clone;
				clone.components.Add(copy);
			}
			if (original is GameObject)
				return (T)(Object)clone;
			return (T)(Object)clone.components[source.components.IndexOf((Component)(Object)original)];
		}

		/// <summary>
		/// Takes effect at the end of the frame, or of the first frame after the delay.
		/// </summary>
		public static void Destroy (GameObject obj, float t = 0) {
			obj.destroyAt = Math.Min(obj.destroyAt, Time.time + t);
		}

		public static T FindObjectOfType<T> () where T : Object {
			return Host.scene.SelectMany(go => go.components).OfType<T>().FirstOrDefault();
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();
		internal bool inScene;
		internal float destroyAt = float.MaxValue;

		/// <summary>
		/// A prefab is kept outside the running scene; Instantiate puts clones of it into it.
		/// </summary>
		public GameObject (string name, bool prefab = false) {
			this.name = name;
			transform = new Transform { gameObject = this };
			inScene = !prefab;
			if (inScene)
				Host.scene.Add(this);
		}

		public T AddComponent<T> () where T : Component, new() {
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T> () {
			return components.OfType<T>().FirstOrDefault();
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }

		public T GetComponent<T> () {
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation;

		public Vector3 up {
			get {
				double turn = rotation.angle * Math.PI / 180;
				return new Vector3((float)-Math.Sin(turn), (float)Math.Cos(turn), 0);
			}
		}
	}

	public class MonoBehaviour : Component {
		internal bool started;

		public void StartCoroutine (IEnumerator routine) {
			Host.Resume(new Host.Routine { owner = this, steps = routine });
		}

		public void InvokeRepeating (string methodName, float time, float repeatRate) {
			Host.invokes.Add(new Host.Invoke { owner = this, method = methodName, at = Time.time + time, every = repeatRate });
		}

		/// <summary>
		/// Calls the script's own method of that name, private or not, if it has one.
		/// </summary>
		internal void Send (string message, params object[] args) {
			var method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
				method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}

	public class Rigidbody2D : Component {
		public Vector2 velocity;
		public float angularVelocity;
	}

	/// <summary>
	/// An axis-aligned box of this size round its object's position; every collider is a trigger.
	/// </summary>
	public class Collider2D : Component {
		public Vector2 size;
	}

	public struct Vector2 {
		public float x;
		public float y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}

		public static Vector2 down { get { return new Vector2(0, -1); } }

		public static Vector2 operator * (Vector2 a, float d) {
			return new Vector2(a.x * d, a.y * d);
		}

		public static implicit operator Vector3 (Vector2 v) {
			return new Vector3(v.x, v.y, 0);
		}

		public static implicit operator Vector2 (Vector3 v) {
			return new Vector2(v.x, v.y);
		}
	}

	public struct Vector3 {
		public float x;
		public float y;
		public float z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 down { get { return new Vector3(0, -1, 0); } }

		public static Vector3 operator * (Vector3 a, float d) {
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public static Vector3 operator * (float d, Vector3 a) {
			return a * d;
		}

		public override string ToString () {
			return string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0:0.00}, {1:0.00})", x, y);
		}
	}

	/// <summary>
	/// Keeps only the turn about the screen's axis, in degrees: the game is flat.
	/// </summary>
	public struct Quaternion {
		public float angle;

		public static Quaternion identity { get { return new Quaternion(); } }
	}

	public static class Mathf {
		public static float Clamp (float value, float min, float max) {
			return value < min ? min : value > max ? max : value;
		}
	}

	public static class Random {
		static System.Random source = new System.Random();

		public static float Range (float min, float max) {
			return min + (float)source.NextDouble() * (max - min);
		}
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	public struct Touch {
		public Vector2 position;
	}

	public static class Input {
		/// <summary>
		/// The one finger the host holds on the screen, if any.
		/// </summary>
		public static Touch? touch;

		public static int touchCount { get { return touch == null ? 0 : 1; } }

		public static Touch GetTouch (int index) {
			return touch.Value;
		}
	}

	/// <summary>
	/// A fixed portrait screen, in pixels from its lower left corner.
	/// </summary>
	public static class Screen {
		public const int width = 480;
		public const int height = 800;
	}

	/// <summary>
	/// An orthographic camera at the origin that shows 5 units above and below it.
	/// </summary>
	public class Camera {
		public static Camera main = new Camera();

		public Vector3 ScreenToWorldPoint (Vector3 position) {
			float unit = 10f / Screen.height;
			return new Vector3((position.x - Screen.width / 2f) * unit, (position.y - Screen.height / 2f) * unit, 0);
		}
	}

	public static class Time {
		public static float timeScale = 1;
		/// <summary>
		/// Game time in seconds; it stands still while timeScale is 0.
		/// </summary>
		public static float time;
	}

	public static class Application {
		/// <summary>
		/// Set once the game asks to quit; the host then ends.
		/// </summary>
		public static bool quit;

		public static void Quit () {
			quit = true;
		}
	}

	/// <summary>
	/// Keeps its ints one "key=value" a line in a small file, so they outlast the program.
	/// </summary>
	public static class PlayerPrefs {
		public static string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "vertical-shooter", "PlayerPrefs.txt");

		static Dictionary<string, int> Read () {
			var prefs = new Dictionary<string, int>();
			if (File.Exists(file))
				foreach (var pref in File.ReadAllLines(file).Select(line => line.Split('=')))
					prefs[pref[0]] = int.Parse(pref[1]);
			return prefs;
		}

		public static int GetInt (string key) {
			int value;
			Read().TryGetValue(key, out value);
			return value;
		}

		public static void SetInt (string key, int value) {
			var prefs = Read();
			prefs[key] = value;
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
			File.WriteAllLines(file, prefs.Select(pref => pref.Key + "=" + pref.Value));
		}
	}

	public class AudioClip : Object {
	}

	/// <summary>
	/// There is no sound: playing prints the clip's name.
	/// </summary>
	public class AudioSource : Component {
		public AudioClip clip;

		public void Play () {
			Console.WriteLine("sound: " + clip.name);
		}
	}

	public class GUIStyle {
		public string name;
	}

	public class GUISkin : Object {
		public GUIStyle GetStyle (string styleName) {
			return new GUIStyle { name = styleName };
		}
	}

	/// <summary>
	/// Where a GUI item is drawn is not kept: the host shows only what was drawn.
	/// </summary>
	public struct Rect {
		public Rect (float x, float y, float width, float height) {
		}
	}

	public static class GUI {
		public static GUISkin skin;
		/// <summary>
		/// What the last OnGUI pass drew: a label's text, a button's text in brackets.
		/// </summary>
		public static List<string> drawn = new List<string>();
		/// <summary>
		/// The button the host clicks, by its text or, where it has none, its style's name; the next
		/// pass answers it once.
		/// </summary>
		public static string click;

		public static void Label (Rect position, string text, GUIStyle style) {
			drawn.Add(text);
		}

		public static bool Button (Rect position, string text, GUIStyle style) {
			string label = text == "" ? style.name : text;
			drawn.Add("[" + label + "]");
			if (label != click)
				return false;
			click = null;
			return true;
		}
	}

	/// <summary>
	/// The host's part: the running scene, and one frame step of 0.02 s of game time.
	/// </summary>
	public static class Host {
		public const float Step = 0.02f;
		public static List<GameObject> scene = new List<GameObject>();
		internal static List<Invoke> invokes = new List<Invoke>();
		static List<Routine> routines = new List<Routine>();
		static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

		internal class Invoke {
			public MonoBehaviour owner;
			public string method;
			public float at;
			public float every;
		}

		internal class Routine {
			public MonoBehaviour owner;
			public IEnumerator steps;
			public float at;
		}

		public static void Run (float seconds) {
			for (int i = (int)Math.Round(seconds / Step); i > 0 && !Application.quit; i--)
				Frame();
		}

		public static void Frame () {
			foreach (var behaviour in Behaviours().Where(b => !b.started)) {
				behaviour.started = true;
				behaviour.Send("Start");
			}
			float dt = Step * Time.timeScale;
			if (dt > 0) {
				Time.time += dt;
				SendAll("FixedUpdate");
				Physics(dt);
			}
			SendAll("Update");
			if (dt > 0) {
				foreach (var invoke in invokes.Where(i => Due(i.at)).ToList()) {
					invoke.at += invoke.every;
					invoke.owner.Send(invoke.method);
				}
				foreach (var routine in routines.Where(r => Due(r.at)).ToList())
					Resume(routine);
			}
			GUI.drawn.Clear();
			SendAll("OnGUI");
			GUI.click = null;
			foreach (var go in scene.Where(go => Due(go.destroyAt)))
				go.inScene = false;
			UnityEngine.SceneManagement.SceneManager.Load();
			scene.RemoveAll(go => !go.inScene);
			invokes.RemoveAll(i => !i.owner.gameObject.inScene);
			routines.RemoveAll(r => !r.owner.gameObject.inScene);
		}

		static bool Due (float at) {
			return at <= Time.time + 0.001f;
		}

		static List<MonoBehaviour> Behaviours () {
			return scene.SelectMany(go => go.components).OfType<MonoBehaviour>().ToList();
		}

		static void SendAll (string message) {
			foreach (var behaviour in Behaviours().Where(b => b.started))
				behaviour.Send(message);
		}

		/// <summary>
		/// Runs a coroutine on to its next yield, and sets when it goes on.
		/// </summary>
		internal static void Resume (Routine routine) {
			routines.Remove(routine);
			if (!routine.steps.MoveNext())
				return;
			var wait = routine.steps.Current as WaitForSeconds;
			routine.at = Time.time + (wait == null ? 0 : wait.seconds);
			routines.Add(routine);
		}

		/// <summary>
		/// Moves the bodies, then tells the scripts on both objects of each pair of colliders that
		/// began or stopped overlapping.
		/// </summary>
		static void Physics (float dt) {
			foreach (var body in scene.Select(go => go.GetComponent<Rigidbody2D>()).Where(b => b != null)) {
				var at = body.transform.position;
				body.transform.position = new Vector3(at.x + body.velocity.x * dt, at.y + body.velocity.y * dt, at.z);
				body.transform.rotation.angle += body.angularVelocity * dt;
			}
			var colliders = scene.Select(go => go.GetComponent<Collider2D>()).Where(c => c != null).ToList();
			var now = new HashSet<(Collider2D, Collider2D)>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
					if (Overlap(colliders[i], colliders[j]))
						now.Add((colliders[i], colliders[j]));
			foreach (var pair in now.Where(p => !touching.Contains(p)).ToList())
				Trigger("OnTriggerEnter2D", pair);
			foreach (var pair in touching.Where(p => !now.Contains(p) && p.Item1.gameObject.inScene && p.Item2.gameObject.inScene))
				Trigger("OnTriggerExit2D", pair);
			touching = now;
		}

		static bool Overlap (Collider2D a, Collider2D b) {
			Vector3 p = a.transform.position, q = b.transform.position;
			return Math.Abs(p.x - q.x) * 2 < a.size.x + b.size.x && Math.Abs(p.y - q.y) * 2 < a.size.y + b.size.y;
		}

		static void Trigger (string message, (Collider2D a, Collider2D b) pair) {
			foreach (var behaviour in pair.a.gameObject.components.OfType<MonoBehaviour>().ToList())
				behaviour.Send(message, pair.b);
			foreach (var behaviour in pair.b.gameObject.components.OfType<MonoBehaviour>().ToList())
				behaviour.Send(message, pair.a);
		}
	}
}
