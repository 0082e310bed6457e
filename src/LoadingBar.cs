/*
 * Starts an asynchronous scene load by number and draws a progress bar for it. Levels is static,
 * so other scripts call it directly; it sets the shared flag and operation that OnGUI reads. The
 * GUI matrix scales a 640×1136 reference layout to the screen.
 */
using UnityEngine;

public class LoadingBar : MonoBehaviour {

	public Texture2D progressBar;
	
	private float originalWidth=640;
	private float originalHeight=1136;
	
	private static AsyncOperation async;
	private float progress;
	private static bool loadingLevel; 
	
	private Vector3 scale;

	// Use this for initialization
	void Start () {
		loadingLevel=false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnGUI()
	{
		
		scale.x=Screen.width/originalWidth;
		scale.y=Screen.height/originalHeight;
		scale.z = 1;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero,Quaternion.identity, scale);
		
		if (loadingLevel) 
		{ 
			progress = async.progress; 
			// The bar grows to 610 reference units at progress 1; for example, progress 0.5 gives
			// 305.
			GUI.DrawTexture(new Rect(15,1050,610 * Mathf.Clamp01(progress),15), progressBar);
		} 
	}

	public static void Levels(int LevelToLoad)
	{
        loadingLevel = true;
		async=Application.LoadLevelAsync("Scene "+ LevelToLoad);
	}
}
