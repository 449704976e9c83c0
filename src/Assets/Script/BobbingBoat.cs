/*
 * Each frame sets the height and tilt from Time.time, so the object sways slowly around a fixed
 * height.
 */
using UnityEngine;

public class BobbingBoat : MonoBehaviour {
	
	void Update () {
	
		Vector3 newPos = transform.position;
		newPos.y = ((Mathf.Cos (Time.time) * 0.001f ) - 0.15f);
		transform.position = newPos;
		
		Vector3 newRot = transform.eulerAngles;
		newRot.x = Mathf.Sin(Time.time) * 1;
		newRot.z = Mathf.Sin(Time.time * 0.1f) * 5;
		transform.eulerAngles = newRot;
	}
}
