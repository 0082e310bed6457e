using UnityEngine;

public class UpDownController : MonoBehaviour {
	public GUISkin mySkin;
	float w, h;
	float  steps = 1f;
	bool nn;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnGUI() {	
		// The size is read each frame, so a resize or rotation moves the buttons.
		w = Screen.width; h = Screen.height;
        // steps counts the hook's steps, kept within 1 to 160 at 0.015 units each. Maximum travel is
        // 159 x 0.015 = 2.385 units above the start. Both buttons use w for width and height, so
        // they are square.
        if (GUI.RepeatButton(new Rect(w * 0.02f, h * 0.20f, w * 0.08f, w * 0.08f),string.Empty, mySkin.customStyles[0]))
        {
            if (steps < 160)
            {
				transform.Translate(Vector3.up*0.015f, Space.World);
				steps++;
			}
		}
		if (GUI.RepeatButton(new Rect(w * 0.02f, h * 0.375f, w * 0.08f, w * 0.08f),string.Empty,mySkin.customStyles[1])){
						
			if(steps>1)
			{
				transform.Translate(Vector3.down*0.015f, Space.World);
				steps--;
			}
		}
	}
}
