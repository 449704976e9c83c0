using UnityEngine;

public class CheckDevices : MonoBehaviour {

	public bool _iphone5;
	// Use this for initialization
	void Start () {
		// This object hides itself as soon as it starts.
		transform.active = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
