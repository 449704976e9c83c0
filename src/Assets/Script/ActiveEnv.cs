using UnityEngine;

/// <summary>
/// Start sets the shared instance, so it is null until this object's Start has run.
/// </summary>
public class ActiveEnv : MonoBehaviour {
	public static ActiveEnv _instances;
	public Transform _env;

	// Use this for initialization
	void Start () {
		_instances = this;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void ActiveObject()
	{
		_env.transform.active = true;
	}

	public void DeactiveObject()
	{
		_env.transform.active = false;
	}
}
