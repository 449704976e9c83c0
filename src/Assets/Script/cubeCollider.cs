using UnityEngine;

public class cubeCollider : MonoBehaviour {
	
	/// <summary>
	/// Whichever instance ran Start last. It is null before any has run.
	/// </summary>
	public static cubeCollider _instances;
	
	// Use this for initialization
	void Start () {
	_instances = this;
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	public void Enable()
	{
	gameObject.collider.enabled = true;
	}
	
	public void Disable()
	{
	gameObject.collider.enabled = false;
	}
}
