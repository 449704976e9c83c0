/*
 * Once _timedelay seconds have passed, it loads "MainMenuScreen" through the inherited
 * _screenManager, and it asks for full-screen ads when the exit animation ends.
 */
using UnityEngine;

public class DefaultLoadingScene : GUIItemsManager {
	
	public float _timedelay;
	float mstartTime;
	bool monetimeCall;
	void Start () {
		Init();
		mstartTime = Time.time;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// The monetimeCall flag keeps the load request from being sent again on later frames.
		if((Time.time - mstartTime) >_timedelay && !monetimeCall)
		{
			_screenManager.LoadScreen("MainMenuScreen");
			monetimeCall = true;
		}
	}
	
	public override void OnExitAnimationCompleted()
	{
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_FullScreen_Ads, string.Empty, null);
	}
}
