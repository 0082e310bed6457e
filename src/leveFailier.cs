using UnityEngine;

public class leveFailier : MonoBehaviour {

public static bool failer=false;	
	// Use this for initialization
	void Start () {

	failer = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Any collider entering this trigger, with no tag check, sets the flag that makes Timer fail
	/// the level.
	/// </summary>
	void OnTriggerEnter(Collider other) {
	failer = true;
	}
}
