// Stand-in for the Unity engine (UnityEngine): only what the game's scripts and the example's host call.
// Engine runs the loaded scene at 60 frames a second, calling the scripts' message methods by name as
// Unity does, records what OnGUI draws and prints what a device would show.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;

		/// <summary>
		/// Destroy records the object and when it is due. When it comes due, Frame removes it from
		/// the scene only if it is a GameObject; a destroyed component stays attached in this stub,
		/// unlike Unity, which removes it.
		/// </summary>
		public static void Destroy (Object obj, float t) {
			Engine.destroys.Add ((obj, Engine.clock + t));
		}
	}

	public class Component : Object {
		public GameObject gameObject;

		public Transform transform {
			get { return gameObject.transform; }
		}
	}

	public class Transform : Component {
		public Vector3 position;

		// Nothing here rotates, so world and local axes are the same.
		public void Translate (Vector3 translation, Space relativeTo) {
			position = position + translation;
		}
	}

	public enum Space { World }

	public class Collider : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Component {
		internal bool started;

		public void StartCoroutine (IEnumerator routine) {
			Engine.Step (this, routine);
		}

		public void Invoke (string methodName, float time) {
			Engine.Later (this, time, () => Engine.Send (this, methodName));
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform = new Transform ();
		List<Component> components = new List<Component> ();

		// A new object joins the loaded scene.
		public GameObject (string name) {
			this.name = name;
			transform.gameObject = this;
			Engine.objects.Add (this);
		}

		public Collider collider {
			get { return GetComponents<Collider> ().FirstOrDefault (); }
		}

		public T AddComponent<T> () where T : Component, new () {
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T[] GetComponents<T> () {
			return components.OfType<T> ().ToArray ();
		}

		public static GameObject Find (string name) {
			return Engine.objects.FirstOrDefault (o => o.name == name);
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x; this.y = y; this.z = z;
		}

		public static Vector3 zero { get { return new Vector3 (0, 0, 0); } }
		public static Vector3 up { get { return new Vector3 (0, 1, 0); } }
		public static Vector3 down { get { return new Vector3 (0, -1, 0); } }

		public static Vector3 operator + (Vector3 a, Vector3 b) {
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator * (Vector3 a, float d) {
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}

		/// <summary>
		/// Each float prints in full here, for example "(0, 0.9, 0)", unlike Unity, which rounds to
		/// a fixed number of decimals. Color.ToString below does the same.
		/// </summary>
		public override string ToString () {
			return "(" + x + ", " + y + ", " + z + ")";
		}
	}

	public struct Quaternion {
		public float x, y, z, w;

		public static Quaternion identity { get { return new Quaternion { w = 1 }; } }
	}

	public struct Matrix4x4 {
		public Vector3 translation, scale;
		public Quaternion rotation;

		public static Matrix4x4 TRS (Vector3 pos, Quaternion q, Vector3 s) {
			return new Matrix4x4 { translation = pos, rotation = q, scale = s };
		}
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) {
			this.x = x; this.y = y; this.width = width; this.height = height;
		}

		public bool Contains (Vector3 point) {
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a) {
			this.r = r; this.g = g; this.b = b; this.a = a;
		}

		public static Color red { get { return new Color (1, 0, 0, 1); } }

		public override string ToString () {
			return "RGBA(" + r + ", " + g + ", " + b + ", " + a + ")";
		}
	}

	public static class Mathf {
		public static float Clamp01 (float value) {
			return Math.Clamp (value, 0f, 1f);
		}
	}

	// Blank: the art is missing.
	public class Texture : Object {}
	public class Texture2D : Texture {}
	public class GUIStyle {
		internal int index;
	}

	public class GUISkin : Object {
		// As many blank styles as the scripts index.
		public GUIStyle[] customStyles = Enumerable.Range (0, 18).Select (i => new GUIStyle { index = i }).ToArray ();
	}

	public static class GUI {
		public static Matrix4x4 matrix;

		public static void Box (Rect position, string text, GUIStyle style) {
			Engine.Draw ("Box", position, text, style);
		}

		public static void Label (Rect position, string text, GUIStyle style) {
			Engine.Draw ("Label", position, text, style);
		}

		public static bool Button (Rect position, string text, GUIStyle style) {
			Engine.Draw ("Button", position, text, style);
			return Engine.Tapped (position);
		}

		// True every frame while a held press lies in it.
		public static bool RepeatButton (Rect position, string text, GUIStyle style) {
			Engine.Draw ("RepeatButton", position, text, style);
			return Engine.Tapped (position) || (Engine.hold != null && position.Contains (Engine.hold.Value));
		}

		/// <summary>
		/// The image is ignored, and only a blank "Texture" entry with no style is recorded, unlike
		/// Unity, which draws the texture.
		/// </summary>
		public static void DrawTexture (Rect position, Texture image) {
			Engine.Draw ("Texture", position, "", null);
		}
	}

	public static class Screen {
		/// <summary>
		/// These are plain fields that the host and tests set, unlike Unity, where they are
		/// read-only and report the display.
		/// </summary>
		public static int width, height;
	}

	public static class Time {
		public static float deltaTime;
		public static float timeScale = 1f;
	}

	// Kept in memory for one run.
	public static class PlayerPrefs {
		static Dictionary<string, int> values = new Dictionary<string, int> ();

		public static int GetInt (string key) {
			return values.GetValueOrDefault (key);
		}

		public static void SetInt (string key, int value) {
			values [key] = value;
		}
	}

	public enum KeyCode { Escape }

	public static class Input {
		public static bool GetKeyDown (KeyCode key) {
			return Engine.key == key;
		}
	}

	public class AsyncOperation {
		public float progress;
		internal string level;
	}

	public static class Application {
		public static int loadedLevel;
		public static string loadedLevelName;

		public static void LoadLevel (string name) {
			if (Engine.levels.Contains (name)) LoadLevel (Engine.levels.IndexOf (name));
			else Console.WriteLine ("error: no scene " + name + " in the build list");
		}

		public static void LoadLevel (int index) {
			if (index >= 0 && index < Engine.levels.Count) Engine.pending = index;
			else Console.WriteLine ("error: no scene " + index + " in the build list");
		}

		public static AsyncOperation LoadLevelAsync (string name) {
			Engine.async = new AsyncOperation { level = name };
			return Engine.async;
		}

		public static void OpenURL (string url) {
			Console.WriteLine ("url: " + url);
		}

		public static void Quit () {
			Console.WriteLine ("quit");
			Engine.quit = true;
		}
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	public static class Debug {
		public static void LogWarning (object message) {
			Console.WriteLine ("log: " + message);
		}
	}

	public enum AndroidActivityIndicatorStyle { Small }

	// The device's activity indicator.
	public static class Handheld {
		public static void SetActivityIndicatorStyle (AndroidActivityIndicatorStyle style) {
			Console.WriteLine ("activity indicator style: " + style);
		}

		public static void StartActivityIndicator () {
			Console.WriteLine ("activity indicator on");
		}
	}

	// The player loop, driven by the example's host.
	public static class Engine {
		public static List<string> levels;
		public static Action<string> build;
		public static List<GameObject> objects = new List<GameObject> ();
		public static List<string> drawn = new List<string> ();
		public static Vector3? tap, hold;
		public static KeyCode? key;
		public static bool quit;
		internal static int pending = -1, frame;
		internal static double clock;
		internal static AsyncOperation async;
		internal static List<(MonoBehaviour owner, double at, int frame, Action run)> dues = new List<(MonoBehaviour, double, int, Action)> ();
		internal static List<(Object obj, double at)> destroys = new List<(Object, double)> ();

		public static void Frame () {
			// Every frame lasts a fixed timeScale / 60 seconds, unlike Unity, where deltaTime
			// follows the real frame time. With timeScale 0, the clock and any Invoke or
			// WaitForSeconds delays stop.
			Time.deltaTime = Time.timeScale / 60f;
			clock += Time.deltaTime;
			frame++;
			if (async != null) async.progress = Math.Min (1f, async.progress + 0.25f);
			foreach (MonoBehaviour script in Scripts ().Where (s => !s.started)) {
				script.started = true;
				Send (script, "Start");
			}
			foreach (MonoBehaviour script in Scripts ()) Send (script, "Update");
			// Invoke calls and coroutines that came due, from earlier frames.
			var due = dues.Where (d => d.frame < frame && d.at <= clock + 1e-6).ToList ();
			dues.RemoveAll (due.Contains);
			foreach (var d in due) if (objects.Contains (d.owner.gameObject)) d.run ();
			drawn.Clear ();
			foreach (MonoBehaviour script in Scripts ()) Send (script, "OnGUI");
			tap = null;
			key = null;
			foreach (var d in destroys.Where (d => d.at <= clock + 1e-6).ToList ()) {
				destroys.Remove (d);
				if (d.obj is GameObject gone && objects.Remove (gone)) Console.WriteLine ("destroyed " + gone.name);
			}
			if (async != null && async.progress >= 1) Application.LoadLevel (async.level);
			Switch ();
		}

		// Loads the scene asked for: its objects go, and the host builds the new one.
		public static void Switch () {
			if (pending < 0) return;
			int level = pending;
			pending = -1;
			async = null;
			objects.Clear ();
			dues.Clear ();
			destroys.Clear ();
			Application.loadedLevel = level;
			Application.loadedLevelName = levels [level];
			Console.WriteLine ("scene: " + levels [level]);
			build (levels [level]);
		}

		// A collider enters the target's trigger; a disabled collider raises nothing.
		public static void Enter (GameObject target, Collider other) {
			if (!target.collider.enabled) return;
			Console.WriteLine ("trigger: " + other.gameObject.name + " enters " + target.name);
			foreach (MonoBehaviour script in target.GetComponents<MonoBehaviour> ()) Send (script, "OnTriggerEnter", other);
		}

		static MonoBehaviour[] Scripts () {
			return objects.SelectMany (o => o.GetComponents<MonoBehaviour> ()).ToArray ();
		}

		internal static void Send (MonoBehaviour script, string message, params object[] args) {
			MethodInfo method = script.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try {
				method?.Invoke (script, args);
			} catch (TargetInvocationException e) {
				Console.WriteLine ("error: " + e.InnerException.Message);
			}
		}

		internal static void Later (MonoBehaviour owner, float delay, Action run) {
			dues.Add ((owner, clock + delay, frame, run));
		}

		internal static void Step (MonoBehaviour owner, IEnumerator routine) {
			if (!routine.MoveNext ()) return;
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			Later (owner, wait == null ? 0f : wait.seconds, () => Step (owner, routine));
		}

		internal static void Draw (string kind, Rect r, string text, GUIStyle style) {
			drawn.Add (kind + " \"" + text + "\" style " + (style == null ? "-" : style.index.ToString ()) + " at " + r.x + " " + r.y + " " + r.width + " " + r.height);
		}

		// A tap is taken once, by the first button that holds it.
		internal static bool Tapped (Rect r) {
			if (tap == null || !r.Contains (tap.Value)) return false;
			tap = null;
			return true;
		}
	}
}
