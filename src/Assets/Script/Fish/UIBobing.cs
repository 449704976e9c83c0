using UnityEngine;

public class UIBobing : MonoBehaviour {

	private float OriginalY;
    public float _waveSpeed;
    public float _waveheight;

    private Vector3 position;
	private float OriginalX;
	
	private float mMaxY;
	private float mMinY;
	private float mcurrent;
	
	private float yVelocity = 0.0f;
	
	private float mtime;
	public float mdelay;
	public float smoothTime = 0.1f;
	
	// Use this for initialization
	void Start () {
		OriginalY = transform.position.y;
		
		mMaxY = OriginalY + 0.005f;
		mMinY = OriginalY - 0.005f;
		mcurrent = mMaxY;
		
		mtime = Time.time;
	}
	
	// Update is called once per frame
	void Update () {
	
	 float y = mcurrent;
	
		
		
	 transform.position = new Vector3 (transform.position.x , y ,transform.position.z);
	 
	  if((Time.time - mtime) > mdelay)
	  {
	 
	  	if(mcurrent == mMaxY)
	 	{
	 	mcurrent  = mMinY;
	 	}else
	 	{
	 	mcurrent = mMaxY;
	 	}
	 	mtime = Time.time;
	  }
	  
	 }
}
