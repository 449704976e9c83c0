using UnityEngine;


public class Check1 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Frees every position and rotation axis of the attached rigidbody at start.
		rigidbody.constraints = RigidbodyConstraints.None;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
