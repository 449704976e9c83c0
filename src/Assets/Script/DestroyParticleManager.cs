using UnityEngine;

public class DestroyParticleManager : MonoBehaviour {

	private float StartTime;
	/// <summary>
	/// The default lifetime is 1 second; with _check set, Start picks a random 12 to 15 seconds.
	/// </summary>
	private float DelayedTime = 1;
	public bool _check;
	// Use this for initialization
	void Start () {
		
		StartTime = Time.time;
		if(_check)
		{
			DelayedTime = Random.Range(12f,15f);
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(Time.time - StartTime > DelayedTime)
		{
			Destroy(this.gameObject);
		}
	}
}
