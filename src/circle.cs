using UnityEngine;
using System.Collections;

public class circle : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Static coroutine, so a MonoBehaviour must run it with StartCoroutine. It loads by build
	/// index, not by name.
	/// </summary>
	public static IEnumerator Load(int level)
	{
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Small);
		Handheld.StartActivityIndicator();

	
		yield return new WaitForSeconds(0f);
		Application.LoadLevel(level);
		Debug.LogWarning(level);
	}
}
