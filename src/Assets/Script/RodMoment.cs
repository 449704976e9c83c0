using UnityEngine;

// The rod bending while a hooked fish pulls (from _timeDelay on, while _momentStart).
public class RodMoment : MonoBehaviour
{
	public bool _momentStart;
	public float _timeDelay;
	public float _bendAngle = 10f;
	public float _bendSpeed = 3f;

	private Vector3 mRestAngles;

	void Start()
	{
		mRestAngles = transform.localEulerAngles;
	}

	void Update()
	{
		// _timeDelay is an absolute Time.time, not a duration. PingPong swings x from rest to
		// _bendAngle and back every 2/_bendSpeed seconds.
		float fBend = _momentStart && Time.time >= _timeDelay ? Mathf.PingPong((Time.time - _timeDelay) * _bendSpeed, 1f) * _bendAngle : 0f;
		transform.localEulerAngles = new Vector3(mRestAngles.x + fBend, mRestAngles.y, mRestAngles.z);
	}
}
