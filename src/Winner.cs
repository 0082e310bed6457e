using UnityEngine;
using UnityEngine.UI;
using System.Collections;



public class Winner : MonoBehaviour {	
	public int levelWinner;
	public Text ConRemainder;
	int compareWinner;
	/// <summary>
	/// The flags are static and are reset in Start, so a reload does not carry over the previous
	/// outcome.
	/// </summary>
	public static bool winnerCheck=false;
	public static bool failerCheck;
	// Raised as the last container arrives, so the countdown can no longer fail the level.
	public static bool carriedAll;

	float WinWaitInterval = 2f;
	
	// Use this for initialization
	void Start () {
		compareWinner = 0;
		winnerCheck = false;
		failerCheck = false;
		carriedAll = false;
	}
	
	// Update is called once per frame
	void Update () {
		ConRemainder.text ="Containers: " + compareWinner +"/"+ levelWinner;
	}

	
	/// <summary>
	/// Each tagged container that enters counts once and is destroyed 5 s later. The check is
	/// equality, so the win coroutine starts only on the entry that reaches levelWinner exactly.
	/// </summary>
	void OnTriggerEnter(Collider other) {
		// if the container was carryied to win area, destroy and counting.
		if(other.gameObject.tag=="Container")
		{
		compareWinner = compareWinner + 1;
		Destroy(other.gameObject,5f);

		// if carried all,win level.
		if(compareWinner==levelWinner)
		{
				carriedAll = true;
				StartCoroutine(MoveToNextLevel());

		}
		}
	}
	
	/// <summary>
	/// Timer sees the win flag 2 s after the last container arrives.
	/// </summary>
	public IEnumerator MoveToNextLevel() {
		yield return new WaitForSeconds(WinWaitInterval);
			winnerCheck=true;
	}

	public IEnumerator LevelFailed() {
		Debug.LogWarning("timer");
		yield return new WaitForSeconds(WinWaitInterval);
		failerCheck=true;
	}
}
