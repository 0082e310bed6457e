/*
 * Runs one level's countdown along with its result and pause panels. Update subtracts frame time
 * and reads the static flags set by PauseScript, Winner and leveFailier, turning them into failed,
 * success or pause state. OnGUI draws the matching panel and freezes the game through
 * Time.timeScale. ShowTime and HideTime call each other through Invoke every half second to blink
 * the timer text once ten seconds remain. A win stores the scene's name in PlayerPrefs, which
 * unlocks the next level on the select screen.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using System.Collections;

public class Timer : MonoBehaviour {
	public GUISkin mySkin;
	public Text GameTimer;
	
	/// <summary>
	/// One counter serves both failure and win, so Admob.showInterstitial is set at most once per
	/// scene load; Start resets it.
	/// </summary>
	bool failed,sucess,escape;
	int count;
	// Countdown start time

	public float targetTime = 5f;

	bool showTime = true;

	// Use this for initialization
	void Start () {
        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
		count = 0;
		failed = false;
		sucess = false;
		escape = false;
        // Starts the blink chain, after which ShowTime and HideTime keep rescheduling each other.
        Invoke("ShowTime", 0.5f);
    }
	
	// Update is called once per frame
	void Update () {
		    
		// Countdown
		targetTime -= Time.deltaTime;
		
		// if pause button clicked, and player not won or lost, pause game
		if (PauseScript.button) 
		{
			escape = true;
		}
		else 
		{
			escape = false;
			// Unpausing restores normal speed here. The panels in OnGUI set the scale back to 0 on
			// each pass while they are shown.
			Time.timeScale=1;
		}

		// if time lesser than 0 before all containers are carried,failed level
		if ((targetTime <= 0f && !Winner.carriedAll) || leveFailier.failer || Winner.failerCheck) 
		{
			// The level fails when time runs out before Winner.carriedAll is raised, or as soon as
			// either failure flag is set. failed is never cleared, so its panel stays until a
			// scene load.
			failed = true;
			if(count <1)
			{
                Admob.showInterstitial = true;
				count++;
			}

		}


		// if collides win area or get sufficient container, win level
		if (Winner.winnerCheck)
		{
			if(count <1)
			{
                Admob.showInterstitial = true;
				count++;
			}
			sucess=true;
		}

		// Below ten seconds the text turns red, and it does not turn back within this load.
		if(targetTime<=10f)
		{
			GameTimer.color = Color.red;
		}
	}

    public void ShowTime()
    {
        showTime = true;
        Invoke("HideTime", 0.5f);
    }

    public void HideTime()
    {
        // showTime goes false only in the last ten seconds, so the text shows for 0.5 s and hides
        // for 0.5 s; before that it stays visible.
        if (targetTime <= 10f)
        {
            showTime = false;
        }
        Invoke("ShowTime", 0.5f);
    }

	IEnumerator Load()
	{
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Small);
		Handheld.StartActivityIndicator();
		
		yield return new WaitForSeconds(0f);
		// Reloads the current scene by its build index.
		Application.LoadLevel(Application.loadedLevel);
	}

	IEnumerator LoadForNext()
	{
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Small);
		Handheld.StartActivityIndicator();
		
		yield return new WaitForSeconds(0f);
		// Loads the next build index, so the build order must list the levels consecutively.
		Application.LoadLevel(Application.loadedLevel+1);
	}
    void OnGUI()
    {        
        if (showTime) {
        // Format "0" rounds to whole seconds; for example, 4.6 shows as "5".
        GameTimer.text = "Time Left: " + targetTime.ToString ("0");
		}
		else 
		{
				GameTimer.text=null;
		}

		if (failed) {			
			GUI.Box(new Rect(Screen.width * 0.15f, Screen.height * 0.15f, Screen.width * 0.7f, Screen.height * 0.7f), string.Empty, mySkin.customStyles[7]);
			if (GUI.Button(new Rect(Screen.width*0.40f, Screen.height*0.4f, Screen.width *0.20f, Screen.height * 0.12f), "Replay", mySkin.customStyles[3])) {
				StartCoroutine(Load());
				Time.timeScale=1;
			}
			if (GUI.Button(new Rect(Screen.width*0.40f, Screen.height*0.55f, Screen.width *0.20f, Screen.height * 0.12f), "Levels", mySkin.customStyles[3])) {
					Application.LoadLevel("LevelManager");
			}
			
			if (GUI.Button(new Rect(Screen.width*0.40f, Screen.height*0.7f, Screen.width *0.20f, Screen.height * 0.12f), "Menu", mySkin.customStyles[3])) {
				Application.LoadLevel("StartScene");			
			}
			Time.timeScale=0;
		}

		if (sucess) {

			string levelName = Application.loadedLevelName;
			Debug.LogWarning(levelName);
			// Scenes loaded by LoadingBar are named "Scene N", so winning level N writes key
			// "Scene N" = 1, which LevelManager reads to unlock level N+1. The key is rewritten on
			// every GUI pass while this panel shows.
			PlayerPrefs.SetInt(levelName,1);
			GUI.Box(new Rect(Screen.width * 0.15f, Screen.height * 0.15f, Screen.width * 0.7f, Screen.height * 0.7f), string.Empty, mySkin.customStyles[6]);
			if (GUI.Button(new Rect(Screen.width*0.40f, Screen.height*0.4f, Screen.width *0.20f, Screen.height * 0.12f), "Next", mySkin.customStyles[3])) {
				StartCoroutine (LoadForNext());
			}
			
			if (GUI.Button(new Rect(Screen.width*0.40f, Screen.height*0.55f, Screen.width *0.20f, Screen.height * 0.12f), "Levels", mySkin.customStyles[3])) {
				Application.LoadLevel("LevelManager");
			}
			
			if (GUI.Button(new Rect(Screen.width*0.40f, Screen.height*0.7f, Screen.width *0.20f, Screen.height * 0.12f), "Menu", mySkin.customStyles[3])) {
				Application.LoadLevel("StartScene");			
			}
			Time.timeScale=0;
		}

		// The pause panel appears only when no result is showing, so a win or loss overrides
		// pausing.
		if (escape && !sucess && !failed) {
		
			GUI.Box(new Rect(Screen.width * 0.15f, Screen.height * 0.15f, Screen.width * 0.7f, Screen.height * 0.7f), string.Empty, mySkin.customStyles[5]);
			
			if (GUI.Button(new Rect(Screen.width*0.40f, Screen.height*0.4f, Screen.width *0.20f, Screen.height * 0.12f), "Resume", mySkin.customStyles[3])) {
				PauseScript.button=false;
			}

			
			if (GUI.Button(new Rect(Screen.width*0.40f, Screen.height*0.55f, Screen.width *0.20f, Screen.height * 0.12f), "Replay", mySkin.customStyles[3])) {
				StartCoroutine(Load());
				PauseScript.button=false;
			}
			
			if (GUI.Button(new Rect(Screen.width*0.40f, Screen.height*0.7f, Screen.width *0.20f, Screen.height * 0.12f), "Menu", mySkin.customStyles[3])) {
				PauseScript.button=false;
				Application.LoadLevel("StartScene");			
			}
			Time.timeScale=0;
		}
	}
}
