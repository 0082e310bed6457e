using UnityEngine;
using UnityEngine.Advertisements;

public class PauseScript : MonoBehaviour {

    public static bool button= false;
	// Use this for initialization
	void Start () {
        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    public void Press()
    {
        Advertisement.Show();
        // Each press flips the pause flag that Timer polls every frame.
        button = !button;
    }
}
