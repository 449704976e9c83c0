/*
 * Swims a fish back and forth between x = -2.5 and 2.5, turning it and picking a new height
 * between 0.7 and 1.8 at each edge; Start can also spawn two bubble objects.
 */
using UnityEngine;

public class FishAnimationSpeed : MonoBehaviour {
	public float _fishSpeed;
	
	public Transform[] _postion;
	Vector3 mcurrentPos;
	Transform mMyTransform;
	int msel;
	int multiplier;
	public bool _bubble;
	public GameObject[]  _bubbleObject;
	
	// Use this for initialization
	void Start () {
		multiplier = 1;
		mMyTransform = transform;
		if (_bubble) {
			// Needs at least two entries in _bubbleObject.
			Instantiate(_bubbleObject [0]);
			Instantiate(_bubbleObject [1]);
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Translate moves along local right, so after the 180° turn at the right edge the same
		// call moves the fish left; multiplier is always 1.
		mMyTransform.Translate (Vector3.right*multiplier*_fishSpeed*Time.deltaTime);
		if (mMyTransform.position.x < -2.5f) {
		
			mMyTransform.eulerAngles=new Vector3(0,0,0);
			mMyTransform.position=new Vector3(mMyTransform.position.x,Random.Range(0.7f,1.8f),mMyTransform.position.z);
		
		}
		if (mMyTransform.position.x > 2.5f) {
			mMyTransform.eulerAngles=new Vector3(0,180,0);
			mMyTransform.position=new Vector3(mMyTransform.position.x,Random.Range(0.7f,1.8f),mMyTransform.position.z);
		}
	}
}
