/*
 * Draws a two-page level-select screen with Unity's immediate-mode GUI: 25 numbered buttons per
 * page in a five-by-five grid, plus arrows to switch pages. Each OnGUI pass reads the screen size,
 * so every rect scales with it. Level 1 is always playable, and level N from 2 to 15 unlocks once
 * PlayerPrefs holds 1 under "Scene N-1", a key the Timer script writes on a win. Clicking an
 * unlocked button sets Admob.showInterstitial and passes the number to LoadingBar.Levels, which
 * loads "Scene N" asynchronously. Buttons 16 to 50 are drawn in the locked style and do nothing.
 */
using UnityEngine;

public class LevelManager : MonoBehaviour {
    public Texture BG;
    /// <summary>
    /// The skin must hold at least 18 custom styles, because indices 12 to 17 are read below; a
    /// shorter array throws on every OnGUI pass.
    /// </summary>
    public GUISkin mySkin;
    /// <summary>
    /// Read on each OnGUI call. Every rect below is a fraction of these, so the layout follows
    /// the screen as it resizes or rotates.
    /// </summary>
    float  w,h;
	
    /// <summary>
    /// Page state: first and second pick the page, and right and left pick which arrow shows. The
    /// arrow handlers keep right equal to first and left equal to second, so exactly one page and
    /// one arrow are drawn.
    /// </summary>
    bool first = true, right = true,second=false,left=false;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    /// <summary>
    /// Unity calls this several times per frame, once per GUI event. GUI.Button returns true only
    /// in the pass that handles the click, so each click acts once.
    /// </summary>
    void OnGUI()
    {
        w = Screen.width; h = Screen.height;
        // The full-screen backdrop is drawn first, so every later control paints over it.
        GUI.Box(new Rect(0, 0, w, h),string.Empty, mySkin.customStyles[17]);
        // The title is centred horizontally: x starts at 0.45w and the 0.1w width ends it at
        // 0.55w.
        GUI.Label(new Rect(w * 0.45f, h * 0.05f, w * 0.1f, h * 0.1f), string.Empty, mySkin.customStyles[16]);

        // The left arrow sits at the screen's left edge, vertically centred from 0.4h to 0.6h, and
        // is shown only on page two.
        if (left)
        {
            if (GUI.Button(new Rect(0, h * 0.4f, w * 0.1f, h * 0.2f), string.Empty, mySkin.customStyles[15]))
            {
                // Clicking returns to page one. The flags change mid-pass, so the right arrow and
                // page one are drawn in this same pass. The two arrows never overlap, so one click
                // cannot fire both.
                right = true;
                left = false;
                second = false;
                first = true;

            }
        }

        // The right arrow mirrors the left one, running from 0.9w to the right edge, and is shown
        // only on page one.
        if (right)
        {
            if (GUI.Button(new Rect(w * 0.9f, h * 0.4f, w * 0.1f, h * 0.2f), string.Empty, mySkin.customStyles[14]))
            {
                // Moves to page two and keeps both flag pairs in step.
                left = true;
                right = false;
                first = false;
                second = true;

            }
        }

        // Page one grid: columns start at 0.12, 0.28, 0.44, 0.60 and 0.76 of the width, each 0.12w
        // wide, leaving 0.04w gaps. Rows start at 0.2, 0.35, 0.5, 0.65 and 0.8 of the height, each
        // 0.1h tall. Level n sits in row (n-1)/5, column (n-1)%5; for example, level 7 is row 1,
        // column 1, at (0.28w, 0.35h).
        if ( first)
        {
            // Level 1 has no unlock check, so it is always available and always uses the unlocked
            // style 13.
            if (GUI.Button(new Rect(w * 0.12f, h * 0.2f, w * 0.12f, h * 0.1f), "01", mySkin.customStyles[13]))
           {
                // The Admob flag is set before the load starts. LoadingBar.Levels(1) then begins
                // loading the scene named "Scene 1".
                Admob.showInterstitial = true;
                LoadingBar.Levels(1);
            }

            // GetInt returns 0 for a missing key, so on a fresh install every gated level is
            // locked. Otherwise the same rect is drawn with style 12, and its empty body leaves
            // the locked button inert.
            if (PlayerPrefs.GetInt("Scene 1") == 1)
            {
                if (GUI.Button(new Rect(w * 0.28f, h * 0.2f, w * 0.12f, h * 0.1f), "02", mySkin.customStyles[13]))
                {
                    Admob.showInterstitial = true;
                    LoadingBar.Levels (2);
				}
            }
            else
                if (GUI.Button(new Rect(w * 0.28f, h * 0.2f, w * 0.12f, h * 0.1f), "02", mySkin.customStyles[12]))
            {
            }

            // Each button follows the same pattern shifted by one: level N checks the key of level
            // N-1, so "Scene 2" gates level 3.
            if (PlayerPrefs.GetInt("Scene 2") == 1)
            {
                if (GUI.Button(new Rect(w * 0.44f, h * 0.2f, w * 0.12f, h * 0.1f), "03", mySkin.customStyles[13]))
                {
                    Admob.showInterstitial = true;
                    LoadingBar.Levels (3);
				}
            }
            else
                if (GUI.Button(new Rect(w * 0.44f, h * 0.2f, w * 0.12f, h * 0.1f), "03", mySkin.customStyles[12]))
            {
            }

            if (PlayerPrefs.GetInt("Scene 3") == 1)
            {
                if (GUI.Button(new Rect(w * 0.6f, h * 0.2f, w * 0.12f, h * 0.1f), "04", mySkin.customStyles[13]))
                {
                    Admob.showInterstitial = true;
                    LoadingBar.Levels (4);
				}
            }
            else
                if (GUI.Button(new Rect(w * 0.6f, h * 0.2f, w * 0.12f, h * 0.1f), "04", mySkin.customStyles[12]))
            {
            }

            // Level 5 closes row one at column 0.76w; level 6 wraps to column 0 of the next row.
            if (PlayerPrefs.GetInt("Scene 4") == 1)
            {
                if (GUI.Button(new Rect(w * 0.76f, h * 0.2f, w * 0.12f, h * 0.1f), "05", mySkin.customStyles[13]))
			    {
                    Admob.showInterstitial = true;
                    LoadingBar.Levels (5);
				}
			}
			else
                if (GUI.Button(new Rect(w * 0.76f, h * 0.2f, w * 0.12f, h * 0.1f), "05", mySkin.customStyles[12]))
			{

			}

            // Row two starts here at 0.35h, gated by "Scene 5" as the key of the level before it.
            if (PlayerPrefs.GetInt("Scene 5") == 1)
            {
                if (GUI.Button(new Rect(w * 0.12f, h * 0.35f, w * 0.12f, h * 0.1f), "06", mySkin.customStyles[13]))
                {
                    Admob.showInterstitial = true;
                    LoadingBar.Levels (6);
				}
			}
			else
               if( GUI.Button(new Rect(w * 0.12f, h * 0.35f, w * 0.12f, h * 0.1f), "06", mySkin.customStyles[12]))
			{

			}

            if (PlayerPrefs.GetInt("Scene 6") == 1)
			{
                if (GUI.Button(new Rect(w * 0.28f, h * 0.35f, w * 0.12f, h * 0.1f), "07", mySkin.customStyles[13]))
                {
                    Admob.showInterstitial = true;
                    LoadingBar.Levels(7);
				}
			}
			else
                if (GUI.Button(new Rect(w * 0.28f, h * 0.35f, w * 0.12f, h * 0.1f), "07", mySkin.customStyles[12]))
			{

			}

            if (PlayerPrefs.GetInt("Scene 7") == 1)
			{
                if (GUI.Button(new Rect(w * 0.44f, h * 0.35f, w * 0.12f, h * 0.1f), "08", mySkin.customStyles[13]))
                {
                    Admob.showInterstitial = true;
                    LoadingBar.Levels(8);
				}
			}
			else
                if (GUI.Button(new Rect(w * 0.44f, h * 0.35f, w * 0.12f, h * 0.1f), "08", mySkin.customStyles[12]))
			{

			}

            if (PlayerPrefs.GetInt("Scene 8") == 1)
			{
                if (GUI.Button(new Rect(w * 0.60f, h * 0.35f, w * 0.12f, h * 0.1f), "09", mySkin.customStyles[13]))
                {
                    Admob.showInterstitial = true;
                    LoadingBar.Levels(9);
				}
			}
			else
                if (GUI.Button(new Rect(w * 0.60f, h * 0.35f, w * 0.12f, h * 0.1f), "09", mySkin.customStyles[12]))
			{

			}

            if (PlayerPrefs.GetInt("Scene 9") == 1)
            {
                if (GUI.Button(new Rect(w * 0.76f, h * 0.35f, w * 0.12f, h * 0.1f), "10", mySkin.customStyles[13]))
                {
                    Admob.showInterstitial = true;
                    LoadingBar.Levels(10);
				}
			}
			else
                if (GUI.Button(new Rect(w * 0.76f, h * 0.35f, w * 0.12f, h * 0.1f), "10", mySkin.customStyles[12]))
			{

			}

            // Row three starts at 0.5h; level 11 is gated by "Scene 10".
            if (PlayerPrefs.GetInt("Scene 10") == 1)
			{
                if (GUI.Button(new Rect(w * 0.12f, h * 0.5f, w * 0.12f, h * 0.1f), "11", mySkin.customStyles[13]))
                {
                        Admob.showInterstitial = true;
                       LoadingBar.Levels (11);
				}
			}
			else
                if (GUI.Button(new Rect(w * 0.12f, h * 0.5f, w * 0.12f, h * 0.1f), "11", mySkin.customStyles[12]))
			{

			}

            if (PlayerPrefs.GetInt("Scene 11") == 1)
            {
                if (GUI.Button(new Rect(w * 0.28f, h * 0.5f, w * 0.12f, h * 0.1f), "12", mySkin.customStyles[13]))
                {
                    Admob.showInterstitial = true;
                    LoadingBar.Levels(12);
				}
			}
			else
                if (GUI.Button(new Rect(w * 0.28f, h * 0.5f, w * 0.12f, h * 0.1f), "12", mySkin.customStyles[12]))
			{

			}

            if (PlayerPrefs.GetInt("Scene 12") == 1)
            {
                if (GUI.Button(new Rect(w * 0.44f, h * 0.5f, w * 0.12f, h * 0.1f), "13", mySkin.customStyles[13]))
                {
                    Admob.showInterstitial = true;
                    LoadingBar.Levels(13);
				}
			}
			else
                if (GUI.Button(new Rect(w * 0.44f, h * 0.5f, w * 0.12f, h * 0.1f), "13", mySkin.customStyles[12]))
		    {

			}

            if (PlayerPrefs.GetInt("Scene 13") == 1)
            {
                if (GUI.Button(new Rect(w * 0.60f, h * 0.5f, w * 0.12f, h * 0.1f), "14", mySkin.customStyles[13]))
                {
                    Admob.showInterstitial = true;
                    LoadingBar.Levels(14);
				}
			}
			else
                if (GUI.Button(new Rect(w * 0.60f, h * 0.5f, w * 0.12f, h * 0.1f), "14", mySkin.customStyles[12]))
			{

			}

            // Level 15 is the last gated button. No key beyond "Scene 14" is read here, so winning
            // level 15 unlocks nothing on this screen.
            if (PlayerPrefs.GetInt("Scene 14") == 1)
			{
                if (GUI.Button(new Rect(w * 0.76f, h * 0.5f, w * 0.12f, h * 0.1f), "15", mySkin.customStyles[13]))
                {
                    Admob.showInterstitial = true;
                    LoadingBar.Levels(15);
				}
			}
			else
                if (GUI.Button(new Rect(w * 0.76f, h * 0.5f, w * 0.12f, h * 0.1f), "15", mySkin.customStyles[12]))
			{

			}


            // Levels 16 to 25 fill rows four and five with the locked style and have no unlock
            // check, so they stay locked whatever PlayerPrefs holds.
            if (GUI.Button(new Rect(w * 0.12f, h * 0.65f, w * 0.12f, h * 0.1f), "16", mySkin.customStyles[12]))
			{

			}

            if (GUI.Button(new Rect(w * 0.28f, h * 0.65f, w * 0.12f, h * 0.1f), "17", mySkin.customStyles[12]))
			{

			}

            if (GUI.Button(new Rect(w * 0.44f, h * 0.65f, w * 0.12f, h * 0.1f), "18", mySkin.customStyles[12]))
			{

			}

            if (GUI.Button(new Rect(w * 0.60f, h * 0.65f, w * 0.12f, h * 0.1f), "19", mySkin.customStyles[12]))
			{

			}

            if (GUI.Button(new Rect(w * 0.76f, h * 0.65f, w * 0.12f, h * 0.1f), "20", mySkin.customStyles[12]))
			{

			}

            // Row five starts at 0.8h; its buttons end at 0.9h, leaving a 0.1h bottom margin.
            if (GUI.Button(new Rect(w * 0.12f, h * 0.8f, w * 0.12f, h * 0.1f), "21", mySkin.customStyles[12]))
			{

			}
                	
            if (GUI.Button(new Rect(w * 0.28f, h * 0.8f, w * 0.12f, h * 0.1f), "22", mySkin.customStyles[12]))
			{

			}

            if (GUI.Button(new Rect(w * 0.44f, h * 0.8f, w * 0.12f, h * 0.1f), "23", mySkin.customStyles[12]))
			{

			}

            if (GUI.Button(new Rect(w * 0.60f, h * 0.8f, w * 0.12f, h * 0.1f), "24", mySkin.customStyles[12]))
			{

			}

            if (GUI.Button(new Rect(w * 0.76f, h * 0.8f, w * 0.12f, h * 0.1f), "25", mySkin.customStyles[12]))
			{

			}

        }

	// Page two reuses the same five-by-five positions for levels 26 to 50, where level n sits at
	// the cell of level n-25. All of them use the locked style and have empty handlers.
	if (second){

            if (GUI.Button(new Rect(w * 0.12f, h * 0.2f, w * 0.12f, h * 0.1f), "26", mySkin.customStyles[12]))
			{
		 			  
			}
			
            if (GUI.Button(new Rect(w * 0.28f, h * 0.2f, w * 0.12f, h * 0.1f), "27", mySkin.customStyles[12]))
			 {
		 			  
			}
			
            if (GUI.Button(new Rect(w * 0.44f, h * 0.2f, w * 0.12f, h * 0.1f), "28", mySkin.customStyles[12]))
			{
		 			  
			}
			
            if (GUI.Button(new Rect(w * 0.60f, h * 0.2f, w * 0.12f, h * 0.1f), "29", mySkin.customStyles[12]))
			 {
		 			  
			}
			
            if (GUI.Button(new Rect(w * 0.76f, h * 0.2f, w * 0.12f, h * 0.1f), "30", mySkin.customStyles[12]))
			{
		 			  
			}
			
            if (GUI.Button(new Rect(w * 0.12f, h * 0.35f, w * 0.12f, h * 0.1f), "31", mySkin.customStyles[12]))
			{
		 			  
			}
			
            if (GUI.Button(new Rect(w * 0.28f, h * 0.35f, w * 0.12f, h * 0.1f), "32", mySkin.customStyles[12]))
			{
		 			  
			}
			
            if (GUI.Button(new Rect(w * 0.44f, h * 0.35f, w * 0.12f, h * 0.1f), "33", mySkin.customStyles[12]))
		 	{
		 			  
			}
			
            if (GUI.Button(new Rect(w * 0.60f, h * 0.35f, w * 0.12f, h * 0.1f), "34", mySkin.customStyles[12]))
			{
		 			  
			}
			
            if (GUI.Button(new Rect(w * 0.76f, h * 0.35f, w * 0.12f, h * 0.1f), "35", mySkin.customStyles[12]))
			{
		 			  
			}
			
            if (GUI.Button(new Rect(w * 0.12f, h * 0.5f, w * 0.12f, h * 0.1f), "36", mySkin.customStyles[12]))
			{
		 			  
			}
			
            if (GUI.Button(new Rect(w * 0.28f, h * 0.5f, w * 0.12f, h * 0.1f), "37", mySkin.customStyles[12]))
			 {
		 			  
			}
			
            if (GUI.Button(new Rect(w * 0.44f, h * 0.5f, w * 0.12f, h * 0.1f), "38", mySkin.customStyles[12]))
			 {
			
			}
			
            if (GUI.Button(new Rect(w * 0.60f, h * 0.5f, w * 0.12f, h * 0.1f), "39", mySkin.customStyles[12]))
			{
		 			  
			}
			
            if (GUI.Button(new Rect(w * 0.76f, h * 0.5f, w * 0.12f, h * 0.1f), "40", mySkin.customStyles[12]))
			{
		 			  
			}
			
            if (GUI.Button(new Rect(w * 0.12f, h * 0.65f, w * 0.12f, h * 0.1f), "41", mySkin.customStyles[12]))
			{
		 			  
			}
			
            if (GUI.Button(new Rect(w * 0.28f, h * 0.65f, w * 0.12f, h * 0.1f), "42", mySkin.customStyles[12]))
			{
		 			  
			}
			
            if (GUI.Button(new Rect(w * 0.44f, h * 0.65f, w * 0.12f, h * 0.1f), "43", mySkin.customStyles[12]))
			 {
				
			}
			
            if (GUI.Button(new Rect(w * 0.60f, h * 0.65f, w * 0.12f, h * 0.1f), "44", mySkin.customStyles[12]))
			{
				
			}
			
            if (GUI.Button(new Rect(w * 0.76f, h * 0.65f, w * 0.12f, h * 0.1f), "45", mySkin.customStyles[12]))
			{
				
			}
			
            if (GUI.Button(new Rect(w * 0.12f, h * 0.8f, w * 0.12f, h * 0.1f), "46", mySkin.customStyles[12]))
			 {
				
			}
			
            if (GUI.Button(new Rect(w * 0.28f, h * 0.8f, w * 0.12f, h * 0.1f), "47", mySkin.customStyles[12]))
			 {
				
			}
			
            if (GUI.Button(new Rect(w * 0.44f, h * 0.8f, w * 0.12f, h * 0.1f), "48", mySkin.customStyles[12]))
			{
				
			}
			
            if (GUI.Button(new Rect(w * 0.60f, h * 0.8f, w * 0.12f, h * 0.1f), "49", mySkin.customStyles[12]))
			 {
				
			}
			
            // This is the last cell, row 4, column 4, at (0.76w, 0.8h); it ends at 0.88w by 0.9h.
            if (GUI.Button(new Rect(w * 0.76f, h * 0.8f, w * 0.12f, h * 0.1f), "50", mySkin.customStyles[12]))
			 {
				
			}
        }

    }
}
