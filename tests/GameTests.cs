/*
 * Tests run the example host in-process and assert on what it prints to the console. Each Run.Play
 * resets every writable static field in the assemblies of the host, the game scripts and the
 * engine, reruns their static initializers, sends output to a fresh StringWriter, starts the host
 * and feeds it commands. Run.Then continues the same run and returns only the text printed since
 * the previous call. Tests share static state and the console, so parallel runs are turned off and
 * each test begins with Play.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test is a new run of the example: its commands go through the host, and it reads what is printed.
static class Run {
	static StringWriter output;
	static int read;

	public static string Play (string commands) {
		// A new run: every static of the game, the engine and the host as the run starts.
		foreach (Type type in new[] { typeof (Program), typeof (StartScene), typeof (GUI) }.SelectMany (t => t.Assembly.GetTypes ()).Where (t => !t.Name.Contains ('<'))) {
			// Constants and readonly fields are left alone. Every other static field is set to
			// null, or to its default for value types, before the initializer below puts back
			// values such as Engine.objects or pending = -1.
			foreach (FieldInfo field in type.GetFields (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where (f => !f.IsLiteral && !f.IsInitOnly))
				field.SetValue (null, null);
			// Reflection runs a type initializer only once, so it is called directly.
			if (type.TypeInitializer != null) unsafe { ((delegate*<void>) type.TypeInitializer.MethodHandle.GetFunctionPointer ()) (); }
		}
		output = new StringWriter ();
		// Both Engine and the host write through Console, so replacing the writer captures
		// everything. "read" marks how much of it earlier calls have already returned.
		Console.SetOut (output);
		read = 0;
		Program.Start ();
		return Then (commands);
	}

	// More commands in the same run; returns what was printed since the last call.
	public static string Then (string commands) {
		// Each "; " becomes a new line, so one string carries several host commands.
		Program.Run (new StringReader (commands.Replace ("; ", "\n")));
		string printed = output.ToString ().Substring (read);
		read = output.GetStringBuilder ().Length;
		return printed;
	}

	public static float Hook (string text) {
		// This expects x and z printed as 0 and returns the middle number, the hook's height. It
		// throws when no "hook at" line was printed.
		return float.Parse (Regex.Match (text, "hook at \\(0, (\\S+), 0\\)").Groups [1].Value);
	}

	public static int Count (string text, string part) {
		// The part is escaped and matched literally; matches are counted without overlap.
		return Regex.Matches (text, Regex.Escape (part)).Count;
	}

	/// <summary>
	/// Three Container entries, then 126 frames: enough for the win panel, which appears between
	/// 1.9 s and 2.1 s after the third entry.
	/// </summary>
	public const string Win = "enter win Container; enter win Container; enter win Container; wait 2.1";
}

public class MenuTests {

	[Fact]
	void StartMenuSavesSoundAndItsButtonsWork () {
		string output = Run.Play ("press Rate; press More; press Play");
		Assert.Contains ("log: 0 On\nlog: 0 Off\nad: StartApp initialised\nad: StartApp ad loaded", output);
		Assert.Equal (1, PlayerPrefs.GetInt ("SoundOn"));
		Assert.Contains ("url: https://play.google.com/store/apps/details?id=com.example.game", output);
		Assert.Contains ("url: https://play.google.com/store/apps/developer?id=Example+Studio", output);
		// After Play, the last thing printed is the switch to LevelManager.
		Assert.EndsWith ("scene: LevelManager\n", output);
	}

	[Fact]
	void SoundIsForcedOnlyOnTheFirstStartOfARun () {
		Run.Play ("press Play");
		// PlayerPrefs are reset only by Play, so the values set here are still in place when
		// StartScene loads again in the same run.
		PlayerPrefs.SetInt ("SoundOn", 0);
		PlayerPrefs.SetInt ("SoundOff", 1);
		Assert.Contains ("log: 0 On\nlog: 1 Off", Run.Then ("load StartScene"));
		Assert.Equal (0, PlayerPrefs.GetInt ("SoundOn"));
	}

	[Fact]
	void BackKeyTogglesTheExitPrompt () {
		string output = Run.Play ("key Escape; screen");
		// The Escape key shows the ad and the prompt. The two buttons span x 380–460 and 620–700
		// and y 950–1030, so a click at 660 990 hits the second button and one at 420 990 hits the
		// first.
		Assert.Contains ("ad: StartApp ad shown\nad: StartApp ad loaded\nBox \"\" style 4 at 135 480 810 960\nButton \"\" style 10 at 380 950 80 80\nButton \"\" style 11 at 620 950 80 80", output);
		// The click's own frame handles it, and the one extra frame lets the next OnGUI draw
		// without the prompt.
		Assert.DoesNotContain ("Box", Run.Then ("click 660 990; wait 0.0167; screen"));
		Assert.DoesNotContain ("Box", Run.Then ("key Escape; key Escape; screen"));
		output = Run.Then ("key Escape; click 420 990; screen");
		Assert.EndsWith ("quit\n", output);
	}
}

public class LevelSelectTests {

	[Fact]
	void LockedLevelsDoNothingAndTheArrowsSwitchPages () {
		// 0.5 s is 30 frames, which would be enough for a level load if the click had started one.
		string output = Run.Play ("press Play; click 360 480; wait 0.5; screen");
		Assert.Contains ("Button \"01\" style 13 at 129.59999 384 129.59999 192", output);
		Assert.Contains ("Button \"02\" style 12", output);
		Assert.DoesNotContain ("Scene 2", output);
		Assert.DoesNotContain ("interstitial shown", output);
		Assert.DoesNotContain ("style 15", output);
		// The right arrow sits at 1000 960. The page that appears shows levels 26 to 50, all
		// locked, plus an arrow of style 15 at x 0–108 and y 768–1152, which a click at 50 960
		// hits.
		output = Run.Then ("click 1000 960; wait 0.02; screen");
		Assert.Contains ("Button \"\" style 15 at 0 768 108 384", output);
		Assert.DoesNotContain ("style 14", output);
		Assert.DoesNotContain ("\"01\"", output);
		for (int n = 26; n <= 50; n++) Assert.Contains ("Button \"" + n + "\" style 12", output);
		output = Run.Then ("click 50 960; wait 0.02; screen");
		Assert.Contains ("style 14", output);
		Assert.Contains ("\"01\"", output);
		// The screen turns: the arrows move with it.
		Screen.width = 1920; Screen.height = 1080;
		Assert.Contains ("style 15", Run.Then ("click 1870 540; wait 0.02; screen"));
	}

	[Fact]
	void EachWonLevelUnlocksOnlyTheNextAndSixteenOnNeverPlay () {
		Run.Play ("press Play");
		// Keys are set directly, as if levels 2 to 50 had been won, to show that the level buttons
		// unlock level by level.
		for (int n = 2; n <= 50; n++) PlayerPrefs.SetInt ("Scene " + n, 1);
		string output = Run.Then ("wait 0.02; screen");
		Assert.Contains ("Button \"02\" style 12", output);
		for (int n = 3; n <= 15; n++) Assert.Contains ("Button \"" + n.ToString ("00") + "\" style 13", output);
		for (int n = 16; n <= 25; n++) Assert.Contains ("Button \"" + n + "\" style 12", output);
		output = Run.Then ("click 360 480; click 190 1340; click 1000 960; click 190 480; wait 0.5");
		Assert.DoesNotContain ("scene:", output);
	}

	[Fact]
	void ChosenLevelLoadsWithAGrowingBar () {
		string output = Run.Play ("press Play; click 190 480; screen");
		// The bar starts at width 0 and grows by 152.5 each frame, a quarter of 610. This matches
		// Engine raising the async progress by 0.25 a frame, and the scene loads once progress
		// reaches 1.
		Assert.Contains ("Texture \"\" style - at 15 1050 0 15", output);
		foreach (string width in new[] { "152.5", "305", "457.5", "610" }) {
			output = Run.Then ("wait 0.0167; screen");
			Assert.Contains ("Texture \"\" style - at 15 1050 " + width + " 15", output);
		}
		Assert.Contains ("scene: Scene 1", output);
	}

	[Fact]
	void OneInterstitialPerRaisedFlag () {
		string output = Run.Play ("press Play; click 190 480; wait 0.5");
		Assert.Equal (1, Run.Count (output, "interstitial shown"));
		// Winning raises the ad flag again, and exactly one more interstitial follows.
		Assert.Equal (1, Run.Count (Run.Then (Run.Win + "; wait 1"), "interstitial shown"));
	}
}

public class LevelTests {

	[Fact]
	void CountdownTurnsRedBlinksAndFails () {
		// 49.5 s is 2970 frames, and the timer text then still has its default colour.
		string output = Run.Play ("load Scene 1; wait 49.5; screen");
		Assert.Contains ("Text timer \"Time Left: 10\" RGBA(0.196, 0.196, 0.196, 1)", output);
		Assert.Contains ("Text timer \"\" RGBA(1, 0, 0, 1)", Run.Then ("wait 0.5; screen"));
		Assert.Contains ("Text timer \"Time Left: 9\" RGBA(1, 0, 0, 1)", Run.Then ("wait 0.5; screen"));
		// 49.5 + 0.5 + 0.5 + 9.4 = 59.9 s shows no fail panel yet; 0.2 s more passes the 60 s
		// limit.
		Assert.DoesNotContain ("style 7", Run.Then ("wait 9.4; screen"));
		Assert.Contains ("Box \"\" style 7", Run.Then ("wait 0.2; screen"));
	}

	[Fact]
	void ContainersCountOnceAndWinTwoSecondsAfterTheLast () {
		// "Box" enters as well but does not count, so two Containers give 2/3.
		string output = Run.Play ("load Scene 1; enter win Container; enter win Box; enter win Container; screen");
		Assert.Contains ("Text win \"Containers: 2/3\"", output);
		output = Run.Then ("wait 5.1");
		Assert.Equal (2, Run.Count (output, "destroyed Container"));
		Assert.DoesNotContain ("destroyed Box", output);
		Assert.DoesNotContain ("style 6", Run.Then ("enter win Container; wait 1.9; screen"));
		Assert.Contains ("Box \"\" style 6 at 162 288 756 1344", Run.Then ("wait 0.2; screen"));
		// The countdown runs out during the 2 s.
		output = Run.Play ("load Scene 1; wait 58.5; " + Run.Win + "; screen");
		Assert.Contains ("style 6", output);
		Assert.DoesNotContain ("style 7", output);
	}

	[Fact]
	void WinPanelSavesTheLevelAndItsButtonsWork () {
		// Scene 1 and then Scene 2 are won, so the level list shows 03 unlocked and 04 still
		// locked.
		string output = Run.Play ("load Scene 1; " + Run.Win + "; click 540 880; wait 0.5; " + Run.Win + "; click 540 1150; wait 0.5; screen");
		Assert.Contains ("scene: Scene 2", output);
		Assert.Equal (2, Run.Count (output, "interstitial shown"));
		Assert.Contains ("Button \"03\" style 13", output);
		Assert.Contains ("Button \"04\" style 12", output);
		Assert.Contains ("scene: StartScene", Run.Then ("click 190 480; wait 0.5; " + Run.Win + "; click 540 1450"));
	}

	[Theory]
	[InlineData ("enter fail Box")]
	[InlineData ("press LevelFailed; wait 2.1")]
	[InlineData ("wait 60")]
	void EachFailBringsTheFailPanelOnce (string fail) {
		string output = Run.Play ("load Scene 1; enter win Container; " + fail + "; screen");
		Assert.Contains ("Box \"\" style 7 at 162 288 756 1344", output);
		Assert.Contains ("Button \"Replay\" style 3", output);
		// Failing again in any of the three ways after the panel is up adds no interstitial.
		output += Run.Then ("enter fail Box; press LevelFailed; wait 3");
		Assert.Equal (1, Run.Count (output, "interstitial shown"));
	}

	[Fact]
	void FailPanelReplaysFreshAndLeaves () {
		string output = Run.Play ("load Scene 1; enter win Container; enter fail Box; click 540 880; wait 0.1; screen");
		// Only text after the activity indicator is searched, so the match is the reload and not
		// the first load.
		Assert.Contains ("scene: Scene 1", output.Substring (output.IndexOf ("activity indicator on")));
		Assert.Contains ("Text win \"Containers: 0/3\"", output);
		Assert.Contains ("Text timer \"Time Left: 60\"", output);
		Assert.DoesNotContain ("Box", output.Substring (output.LastIndexOf ("scene:")));
		Assert.Contains ("scene: LevelManager", Run.Then ("enter fail Box; click 540 1150"));
	}

	[Fact]
	void PauseStopsTheCountdownUntilResume () {
		// The game is paused after 5 s; 3 s of pause leave the timer at 55 instead of 52.
		string output = Run.Play ("load Scene 1; wait 5; press Press; wait 3; screen");
		Assert.Contains ("ad: Unity Ads shown", output);
		Assert.Contains ("Box \"\" style 5 at 162 288 756 1344", output);
		Assert.Contains ("Text timer \"Time Left: 55\"", output);
		output = Run.Then ("click 540 880; wait 3; screen");
		Assert.DoesNotContain ("style 5", output);
		Assert.Contains ("Text timer \"Time Left: 52\"", output);
		output = Run.Then ("press Press; click 540 1150; wait 0.1; screen");
		Assert.Contains ("scene: Scene 1", output);
		Assert.DoesNotContain ("style 5", output);
		Assert.Contains ("scene: StartScene", Run.Then ("press Press; click 540 1450"));
		Run.Then ("load Scene 1");
		Assert.DoesNotContain ("style 5", Run.Then ("enter fail Box; press Press; wait 1; screen"));
	}

	[Fact]
	void HookMovesWithinItsBounds () {
		// Holding at 50 750 leaves the hook at 0. Holding at 50 420 raises it by 0.9 in 1 s, and 5
		// s more stop it at 2.385.
		Assert.Equal (0, Run.Hook (Run.Play ("load Scene 1; hold 50 750 1; screen")));
		Assert.Equal (0.9, Run.Hook (Run.Then ("hold 50 420 1; screen")), 4);
		Assert.Equal (2.385, Run.Hook (Run.Then ("hold 50 420 5; screen")), 4);
		Assert.Equal (0, Run.Hook (Run.Then ("hold 50 750 5; screen")), 4);
		// The screen turns: the up button moves with it.
		Screen.width = 1920; Screen.height = 1080;
		Assert.Equal (0.9, Run.Hook (Run.Then ("hold 60 250 1; screen")), 4);
	}

	[Fact]
	void OneShotTriggerRaisesOnlyOnce () {
		// After the first entry, the remover no longer raises triggers, because Engine.Enter
		// ignores a disabled collider.
		Assert.Contains ("trigger: a enters remover", Run.Play ("load Scene 1; enter remover a"));
		Assert.DoesNotContain ("enters remover", Run.Then ("enter remover b"));
	}

	[Fact]
	void CircleLoadsByBuildIndex () {
		Run.Play ("press Play");
		// The coroutine starts directly on the LevelManager script. Index 4 of the build list is
		// "Scene 3".
		GameObject.Find ("levels").GetComponents<LevelManager> () [0].StartCoroutine (circle.Load (4));
		string output = Run.Then ("wait 0.1");
		Assert.Contains ("activity indicator on\n", output);
		Assert.Contains ("log: 4\nscene: Scene 3\n", output);
	}
}
