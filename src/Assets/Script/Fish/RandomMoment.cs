using UnityEngine;

public class RandomMoment : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	 Vector3 pos = transform.position;
	 // This sets y outright rather than adding an offset, so y stays within -0.151..-0.149
	 // wherever the object started.
	 pos.y = Mathf.Cos(Time.time) * 0.001f - 0.15f;
	 transform.position = pos;
	
	 Vector3 angle = transform.eulerAngles;
	 angle.x = Mathf.Sin(Time.time) * 2;
	 angle.z = Mathf.Sin(Time.time * 0.1f) * 5;
	 transform.eulerAngles = angle;
	}
}
