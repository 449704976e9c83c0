/*
 * Spins the object about the camera's forward axis from drag input. A click on its collider starts
 * a drag, and InputHandler's per-frame deltas are smoothed into an average. After release the last
 * average decays toward zero, so the spin coasts to a stop.
 */
using UnityEngine;

public class ReelRotation : MonoBehaviour {

	private float xDeg;
	private float yDeg;
	public Transform _tMyReelTransform;
	void Start () {
	
		_tMyReelTransform = transform;
	}

		bool dragging = false;
	private float rotationSpeed = 30;
	private float lerpSpeed = 2.0f;
	
	private Vector3 speed;
	private Vector3 avgSpeed;
	
	void Update() {
		if(Input.GetMouseButton(0) && dragging) {
			Vector2 deltaXAndDeltaY = InputHandler.instance.deltaXAndDeltaY();
			speed = new Vector3(deltaXAndDeltaY.x, deltaXAndDeltaY.y, 0);
			avgSpeed = Vector3.Lerp(avgSpeed, speed, Time.deltaTime * lerpSpeed);
		} else {
			if(dragging) {
				speed = avgSpeed;
				dragging = false;
			}
			float t = Time.deltaTime * lerpSpeed;
			speed = Vector3.Lerp(speed, Vector3.zero, t);
		}
		
		transform.Rotate(Camera.main.transform.forward * speed.x * rotationSpeed, Space.World);
		transform.Rotate(Camera.main.transform.forward * speed.y * rotationSpeed, Space.World);
	}

	void OnMouseDown() {
		dragging = true;
	}

}
