/*
 * Moves this object through a small state machine chosen by _currentPos. CahngePos starts movehor,
 * which walks through the _swingpoint transforms in order. After the last one it switches to
 * movever, where the object moves toward _target only while the primary mouse button is held.
 * swing heads for _pos, then for a point 10 units beyond _firstPos in z, and switches to movever
 * on its second arrival.
 */
using UnityEngine;

public class MoveObject : MonoBehaviour {
	
	public enum eset
	{
		defa,
		movehor,
		movever,
		swing,
	}
	public Transform _firstPos;
	public Transform _secondPos;
	public Transform _up;
	public float _speed;
	
	public Transform _target;
	public static MoveObject _instances;
	public eset _currentPos;
	int counter;
	private Vector3 _pos;
	public Transform[] _swingpoint;
	public Transform _currentPoint;
	int speedFactor;
	int swingPointIndex;
	// Use this for initialization
	void Start () 
	{
		_instances = this;
		// Scales _speed by 100 in movehor only, so that walk runs fifty times faster than the
		// doubled speed used by movever and swing.
		speedFactor = 100; 
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(_currentPos == eset.movehor)
		{
			transform.position = Vector3.MoveTowards(transform.position,_currentPoint.transform.position,_speed * speedFactor * Time.deltaTime);
			if(Vector3.Distance(transform.position,_currentPoint.transform.position)<0.1f)
			{
				
				swingPointIndex = swingPointIndex+1;
				if(swingPointIndex >= _swingpoint.Length)
				{
					_currentPos = eset.movever;
				}
				else
				{
					_currentPoint = _swingpoint[swingPointIndex];
				}
			}
		}
		if(_currentPos == eset.movever)
		{
			if(Input.GetMouseButton(0))
			{
				transform.position = Vector3.MoveTowards(transform.position,_target.transform.position,_speed* 2 * Time.deltaTime);
				
			}
			
		}
		if(_currentPos == eset.swing)
		{
			transform.position = Vector3.MoveTowards(transform.position,_pos,_speed * 2 * Time.deltaTime);
			
			if(Vector3.Distance(transform.position,_pos)<0.5f)
			{
				_pos = new Vector3(_firstPos.position.x,_firstPos.position.y,_firstPos.position.z+10);
				counter = counter +1;
				if(counter >=2)
				{
					_currentPos = eset.movever;	
				}
			}
		}
	}
	
	public void CahngePos()
	{
		_currentPoint = _swingpoint[0];
		_pos = _firstPos.position;
		_currentPos = eset.movehor;
	}
}
