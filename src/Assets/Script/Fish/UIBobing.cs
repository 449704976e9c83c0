/*
 * Steps the object's y between its start height plus and minus 0.005, switching every mdelay
 * seconds, so it jumps rather than easing; the exact equality test works because mCurrentY only
 * ever holds one of the two bounds.
 */
using UnityEngine;

public class UIBobing : MonoBehaviour {

	private float OriginalY;
    public float _waveSpeed;
    public float _waveheight;

    private Vector3 position;
	private float OriginalX;
	
	private float mMaxY;
	private float mMinY;
	private float mCurrentY;
	
	private float yVelocity = 0.0f;
	
	private float mtime;
	public float mdelay;
	public float smoothTime = 0.1f;
	
	// Use this for initialization
	void Start () {
		OriginalY = transform.position.y;
		
		mMaxY = OriginalY + 0.005f;
		mMinY = OriginalY - 0.005f;
		mCurrentY = mMaxY;
		
		mtime = Time.time;
	}
	
	// Update is called once per frame
	void Update () {
	
	
		
		
	 // Written every frame, so this overrides any y set by other scripts.
	 transform.position = new Vector3 (transform.position.x , mCurrentY ,transform.position.z);
	 
	  if((Time.time - mtime) > mdelay)
	  {
	 
	  	if(mCurrentY == mMaxY)
	 	{
	 	mCurrentY  = mMinY;
	 	}else
	 	{
	 	mCurrentY = mMaxY;
	 	}
	 	mtime = Time.time;
	  }
	  
	 }
}
