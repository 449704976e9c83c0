/*
 * Pulses this object's local x and y scale between its starting scale and _endingPoint at
 * _movingSpeed per second, leaving z alone. Within 0.001 of the current goal it switches goals,
 * telling which end it reached by comparing x only.
 */
using UnityEngine;

public class ObjectAnimation : MonoBehaviour {
	
	public float _movingSpeed = 0.06f;
	Vector3 ObjectScale;
	private float mtime;
	Transform mMyTransform;
	private Vector3 mcurrentPoint;
	public Vector3 _intialPoint;
	public Vector3 _endingPoint;
	
	// Use this for initialization
	void Start () {
	mMyTransform = transform;
	_intialPoint = mMyTransform.localScale;
		mcurrentPoint = _endingPoint;
	
	}
	
	// Update is called once per frame
	void Update () {
	

		mMyTransform.localScale = Vector3.MoveTowards(mMyTransform.localScale,new Vector3(mcurrentPoint.x,mcurrentPoint.y,mMyTransform.localScale.z),_movingSpeed * Time.deltaTime);
		if(Vector3.Distance(mMyTransform.localScale,new Vector3(mcurrentPoint.x,mcurrentPoint.y,mMyTransform.localScale.z))<0.001f)
		{
		
				if(mcurrentPoint.x == _endingPoint.x)
				{
					mcurrentPoint = _intialPoint;
				}
				else
				{
					mcurrentPoint = _endingPoint;
				}
					
				
		}
			
		
	}
}
