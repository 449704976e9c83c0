using UnityEngine;

public class FishAnimationSpeed : MonoBehaviour {
	public float _fishSpeed;
	
	public Transform[] _postion;
	Vector3 mcurrentPos;
	Transform mCurrentTarget;
	int msel;
	int multiplier;
	public bool _bubble;
	public GameObject[]  _bubbleObject;
	
	// Use this for initialization
	void Start () {
		multiplier = 1;
		mCurrentTarget = transform;
		if (_bubble) {
			Instantiate(_bubbleObject [0]);
			Instantiate(_bubbleObject [1]);
		}
	}
	
	// Update is called once per frame
	void Update () {
		mCurrentTarget.Translate (Vector3.right*multiplier*_fishSpeed*Time.deltaTime);
		if (mCurrentTarget.position.x < -2.5f) {
		
			mCurrentTarget.eulerAngles=new Vector3(0,0,0);
			mCurrentTarget.position=new Vector3(mCurrentTarget.position.x,Random.Range(0.7f,1.8f),mCurrentTarget.position.z);
		
		}
		if (mCurrentTarget.position.x > 2.5f) {
			mCurrentTarget.eulerAngles=new Vector3(0,180,0);
			mCurrentTarget.position=new Vector3(mCurrentTarget.position.x,Random.Range(0.7f,1.8f),mCurrentTarget.position.z);
		}
	}
}
