/*
 * At Start, stretches the x scale by the screen aspect relative to 768×1024. For example,
 * 1536×1024 gives a ratio of 2, which doubles x.
 */
using UnityEngine;

public class CollectionBGScaleController : MonoBehaviour 
{
	private float mfScreenWidth;
	private float mfScreenHeight;
	private float mfAdjustRatio;
	void Start () 
	{
		mfScreenWidth =Screen.width/768.0f;
		mfScreenHeight = Screen.height/1024.0f;	
		
		mfAdjustRatio = (mfScreenWidth)/(mfScreenHeight);
		
		FitScaleAndPos();
	}
	private void FitScaleAndPos()
	{
		transform.localScale = new Vector3(transform.localScale.x*mfAdjustRatio,transform.localScale.y,transform.localScale.z);	 	
	}	
	
}
