// The example: the part Unity's player plays. It sets the screen and the build list, builds each
// scene in code (blank skins and textures: the art is missing) and runs commands from standard input.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program {

	/// <summary>
	/// Start builds the first scene before any input is read, so the first command already meets
	/// live scripts; Run then returns at end of input or once Application.Quit has set Engine.quit.
	/// </summary>
	static void Main () {
		Start ();
		Run (Console.In);
	}

	public static void Start () {
		Screen.width = 1080;
		Screen.height = 1920;
		// Build indices follow list order: StartScene is 0, LevelManager is 1, and "Scene n" is n
		// + 1. For example, LoadLevel(4) gives "Scene 3".
		Engine.levels = new List<string> { "StartScene", "LevelManager" };
		for (int n = 1; n <= 15; n++) Engine.levels.Add ("Scene " + n);
		Engine.build = Build;
		// LoadLevel only records the pending index. The Switch call right after it builds that
		// scene now, so the first Frame sends Start and Update to its scripts instead of running
		// an empty scene.
		Application.LoadLevel (0);
		Engine.Switch ();
		Engine.Frame ();
	}

	/// <summary>
	/// Engine.Switch calls this with the scene's name right after clearing the old objects. Any
	/// name other than the first two builds a level.
	/// </summary>
	static void Build (string scene) {
		if (scene == "StartScene") {
			Add ("menu").AddComponent<StartScene> ().skin = new GUISkin ();
		} else if (scene == "LevelManager") {
			GameObject levels = Add ("levels");
			LevelManager manager = levels.AddComponent<LevelManager> ();
			manager.BG = new Texture ();
			manager.mySkin = new GUISkin ();
			levels.AddComponent<LoadingBar> ().progressBar = new Texture2D ();
			levels.AddComponent<Admob> ();
		} else {
			Timer timer = Add ("timer").AddComponent<Timer> ();
			timer.mySkin = new GUISkin ();
			// The Text sits on the timer object itself, so Show prints it as "Text timer ...". The
			// same holds for "Text win" below.
			timer.GameTimer = timer.gameObject.AddComponent<Text> ();
			timer.targetTime = 60;
			Add ("pause").AddComponent<PauseScript> ();
			Winner winner = Add ("win").AddComponent<Winner> ();
			winner.ConRemainder = winner.gameObject.AddComponent<Text> ();
			winner.levelWinner = 3;
			Add ("fail").AddComponent<leveFailier> ();
			Add ("remover").AddComponent<RemoveCollider> ();
			Add ("hook").AddComponent<UpDownController> ().mySkin = new GUISkin ();
			Add ("admob").AddComponent<Admob> ();
		}
	}

	// Each scene object has a collider.
	static GameObject Add (string name) {
		GameObject obj = new GameObject (name);
		obj.AddComponent<Collider> ();
		return obj;
	}

	public static void Run (TextReader input) {
		string line;
		// The loop stops when input ends or when a command makes the game quit; lines after that
		// are never read.
		while (!Engine.quit && (line = input.ReadLine ()) != null) {
			try {
				// Empty entries are dropped, so runs of spaces give no empty words. For example,
				// "load  Scene 1" still gives the scene name "Scene 1".
				Command (line.Split (' ', StringSplitOptions.RemoveEmptyEntries));
			} catch (Exception e) {
				Console.WriteLine ("error: " + line + ": " + e.Message);
			}
		}
	}

	// An input command runs one frame after it; wait and hold run theirs.
	static void Command (string[] words) {
		if (words.Length == 0) return;
		string rest = string.Join (" ", words.Skip (1));
		switch (words [0]) {
		case "load":
			Application.LoadLevel (rest);
			Engine.Switch ();
			break;
		case "click":
			// The tap lives for the one frame run at the end of this method. Frame clears it after
			// OnGUI, and the first button containing it takes it.
			Engine.tap = Point (words);
			break;
		case "hold":
			Engine.hold = Point (words);
			// The position after "hold" stays held for that many seconds of frames and is then
			// released. This command returns early, so it runs no extra frame.
			Frames (float.Parse (words [3]));
			Engine.hold = null;
			return;
		case "key":
			Engine.key = Enum.Parse<KeyCode> (rest);
			break;
		case "press":
			Press (rest);
			break;
		case "enter":
			GameObject target = Find (words [1]);
			// "enter win Container" makes a new object named and tagged "Container", which joins
			// the scene, and then fires the trigger on the object named "win".
			GameObject other = new GameObject (words [2]);
			other.tag = words [2];
			Engine.Enter (target, other.AddComponent<Collider> ());
			break;
		case "wait":
			// Waiting converts seconds to frames at 60 a second, so 0.0167 gives 1 frame and 2.1
			// gives 126.
			Frames (float.Parse (rest));
			return;
		case "screen":
			Show ();
			return;
		default:
			throw new ArgumentException ("unknown command");
		}
		// Each command that breaks out of the switch gets exactly one frame, so its effect shows
		// up in that frame's Update and OnGUI.
		Engine.Frame ();
	}

	static Vector3 Point (string[] words) {
		return new Vector3 (float.Parse (words [1]), float.Parse (words [2]), 0);
	}

	static void Frames (float seconds) {
		// The count is rounded (0.0167 × 60 = 1.002 gives 1), and waiting stops early once the
		// game has quit.
		for (int i = 0; i < Math.Round (seconds * 60) && !Engine.quit; i++) Engine.Frame ();
	}

	static GameObject Find (string name) {
		GameObject obj = GameObject.Find (name);
		if (obj == null) throw new ArgumentException ("no object " + name);
		return obj;
	}

	// A uGUI button: the public method of that name on the scene's scripts.
	static void Press (string method) {
		// DeclaredOnly keeps inherited public methods such as StartCoroutine from matching. Every
		// script that declares the method is called, in scene order.
		var found = Engine.objects.SelectMany (o => o.GetComponents<MonoBehaviour> ())
			.Select (s => (script: s, method: s.GetType ().GetMethod (method, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)))
			.Where (p => p.method != null).ToList ();
		if (found.Count == 0) throw new ArgumentException ("no script has " + method);
		foreach (var p in found) {
			// A method that returns an IEnumerator runs as a coroutine on its own script; other
			// return values are dropped.
			if (p.method.Invoke (p.script, null) is IEnumerator routine) p.script.StartCoroutine (routine);
		}
	}

	static void Show () {
		// Engine.drawn holds only what OnGUI recorded in the most recent frame.
		foreach (string drawn in Engine.drawn) Console.WriteLine (drawn);
		foreach (Text text in Engine.objects.SelectMany (o => o.GetComponents<Text> ()))
			Console.WriteLine ("Text " + text.gameObject.name + " \"" + text.text + "\" " + text.color);
		GameObject hook = GameObject.Find ("hook");
		// Tests read the hook's height back from this line.
		if (hook != null) Console.WriteLine ("hook at " + hook.transform.position);
	}
}
