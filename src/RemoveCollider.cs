using UnityEngine;

public class RemoveCollider : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider other) {

		// After the first trigger entry this collider is disabled, so later entries raise no more
		// triggers.
		gameObject.collider.enabled = false;
	}
}
