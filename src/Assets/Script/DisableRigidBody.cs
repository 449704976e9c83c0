using UnityEngine;
using System.Collections;

public class DisableRigidBody : MonoBehaviour {

	float mtime;
	// Use this for initialization
	bool mdisablerigidbody;
	void Start () {
	StartCoroutine(makeKinematic());	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	IEnumerator makeKinematic()
	{
		// Physics moves the body for one second, then it is made kinematic.
		yield return new WaitForSeconds(1);
		rigidbody.isKinematic = true;
	}
}
