/*
 * Spins its object every frame around one local axis chosen by _eCurrentRotation, at
 * _fRotationSpeed degrees per second scaled by frame time; None leaves it still. The transform is
 * cached in Start, so Update depends on Start having run first.
 */
using UnityEngine;

public class RotateObject : MonoBehaviour {
	
	private Transform myTransform;
	public enum _eRotationType
	{
		None,
		XRotation,
		YRotation,
		ZRotation,	
	}
	public _eRotationType _eCurrentRotation;
	public float _fRotationSpeed = 100f;
        
	// Use this for initialization
	void Start () {
		myTransform = transform;
	}
	
	// Update is called once per frame
	void Update () {
	      
		if(_eCurrentRotation == _eRotationType.XRotation)
			{
				
				XRotation();	
				
			}
			if(_eCurrentRotation == _eRotationType.YRotation)
			{
				YRotation();
			}
			else if(_eCurrentRotation == _eRotationType.ZRotation)
			{
			 	ZRotation();	
			}
	}
	
	void XRotation (){
	myTransform.Rotate (Vector3.right * _fRotationSpeed * Time.deltaTime);	
	}
	void YRotation (){
	myTransform.Rotate (Vector3.up * _fRotationSpeed * Time.deltaTime);	
	}
	void ZRotation (){
	myTransform.Rotate (Vector3.forward * _fRotationSpeed * Time.deltaTime);	
	}
}
