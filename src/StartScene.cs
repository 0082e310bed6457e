/*
 * Main menu script that seeds the sound preferences once per session, starts the StartApp ad
 * wrapper, and offers public Play, Rate and More actions. Escape toggles an exit dialog drawn in
 * OnGUI, whose two buttons quit the app or close the dialog.
 */
using UnityEngine;

public class StartScene : MonoBehaviour {

	public GUISkin skin;

	public static int i=1;

	bool exit;
	int count;
	
	// Use this for initialization

	void Start () {
		count = 0;

			
		Debug.LogWarning (PlayerPrefs.GetInt ("SoundOn") + " On");
		Debug.LogWarning (PlayerPrefs.GetInt ("SoundOff") + " Off");
		// i is static and starts at 1, so the defaults are written only on the first Start of the
		// session. Later visits to this scene keep the stored values.
		if (i == 1) {

			PlayerPrefs.SetInt ("SoundOn", 1);
			PlayerPrefs.SetInt ("SoundOff", 0);
			i = 2;
				}

        StartApp.StartAppWrapper.init();
        StartApp.StartAppWrapper.loadAd();
	}
	
	// Update is called once per frame
	void Update () {
	    
        if (Input.GetKeyDown (KeyCode.Escape)) {
            StartApp.StartAppWrapper.showAd();
            // Shows the loaded ad, then loads another for the next press. Each press toggles the
            // dialog, so a second Escape closes it.
            StartApp.StartAppWrapper.loadAd ();
            exit = !exit;
		}
	}

    public void Play()
    {
        Application.LoadLevel("LevelManager");
    }

    public void Rate()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game");
    }

    public void More()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
    }

    void OnGUI()
    {
        if (exit)
        {
            // The dialog is centred, three quarters of the screen width and half of its height.
            GUI.Box(new Rect(Screen.width / 2 - Screen.width * 0.75f / 2, Screen.height / 2 - Screen.height * 0.5f / 2, Screen.width * 0.75f, Screen.height * 0.5f),string.Empty, skin.customStyles[4]);
            if (GUI.Button(new Rect(Screen.width / 2-160, Screen.height / 2 - 10, 80, 80),string.Empty, skin.customStyles[10]))
            {
                Application.Quit();
            }
            if (GUI.Button(new Rect(Screen.width / 2+80, Screen.height / 2 - 10, 80, 80), string.Empty, skin.customStyles[11]))
            {
                exit = false;
            }
        }
    }
}
