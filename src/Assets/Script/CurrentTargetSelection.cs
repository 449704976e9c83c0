/*
 * Publishes itself as a static instance in Start and spawns target prefabs by index. Spawning
 * moves a shared collider and passes the new object to Inputcontroll and GameManager.
 */
using UnityEngine;

public class CurrentTargetSelection : MonoBehaviour {

public GameObject[] _targetObject;
public Vector3[] _creationPoint;
public static CurrentTargetSelection _instances;
public int _currentTargetNo;
public Vector3[] _colliderPos;
public Vector3[] _angle;
public Transform _colliderObject;
GameObject pOobject;

	// Use this for initialization
	void Start () {
		_instances = this;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void CreateObject(int pICreaNo)
	{
		// Only one target exists at a time. Unity's null check also passes once the previous
		// object is destroyed, and then a new one can be created.
		if(pOobject == null)
		{
			_currentTargetNo = pICreaNo;
			// pICreaNo must be a valid index into all five arrays; for example, 2 uses the third
			// entry of each.
			_colliderObject.position = _colliderPos[pICreaNo];
			_colliderObject.eulerAngles = _angle[pICreaNo];
			pOobject = Instantiate(_targetObject[pICreaNo]) as GameObject;
			Inputcontroll.instances._target = pOobject;
			GameManager.instance._targetPoint = Inputcontroll.instances._target.transform;
			GameManager.instance._targetPoint.position = _creationPoint[pICreaNo];
		}
	}
}
