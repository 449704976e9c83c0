using UnityEngine;
using UnityEngine;

public class ObjectAnimation : MonoBehaviour {
	
	public float _movingSpeed;
	Vector3 ObjectScale;
	private float mtime;
	Transform mBackButton;
	private Vector3 mcurrentPoint;
	public Vector3 _intialPoint;
	public Vector3 _endingPoint;
	
	// Use this for initialization
	void Start () {
	mBackButton = transform;
	_intialPoint = mBackButton.localScale;
		mcurrentPoint = _endingPoint;
	
	}
	
	// Update is called once per frame
	void Update () {
	

		mBackButton.localScale = Vector3.MoveTowards(mBackButton.localScale,new Vector3(mcurrentPoint.x,mcurrentPoint.y,mBackButton.localScale.z),0.06f * Time.deltaTime);
		if(Vector3.Distance(mBackButton.localScale,new Vector3(mcurrentPoint.x,mcurrentPoint.y,mBackButton.localScale.z))<0.001f)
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
