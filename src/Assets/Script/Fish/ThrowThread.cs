/*
 * Registers itself as the static instance, finds the GameObject named "Object", and places itself
 * at a fixed start point. After 0.2 s, Throw widens the rope through ThrowRope and starts Update
 * moving this object toward "Object" at 50 units per second, until change() clears _check.
 */
using UnityEngine;

public class ThrowThread : MonoBehaviour {
	
	public static ThrowThread _instances;
	public GameObject _sources;
	
	private GameObject _t1;
	
	public bool _check;
	
	public GameObject _throwpoint;
	
	public Transform _point;
	public GameObject _point1;
	// Use this for initialization
	void Start () {
	_instances = this;
	
	_sources = GameObject.Find("Object");
	
	ThrowThreadObject(1);
	
	transform.position = new Vector3(-1.84f , 5 , -0.7861195f);
	Invoke("Throw",0.2f);
	
	}
	
	// Update is called once per frame
	void Update () {
	
	if(_check)
	{
	transform.position =  Vector3.MoveTowards(transform.position , _sources.transform.position ,50*Time.deltaTime);
	}
	}
	
	public void ThrowThreadObject(float p)
	{
	}
	
	public void change()
	{
	_check = false;
	}
	
	public void StartThreadMoment()
	{
	}
	
	
	public void Throw()
	{
	ThrowRope._instances.ChangeWidth();
	_check = true;
	}
	
}
