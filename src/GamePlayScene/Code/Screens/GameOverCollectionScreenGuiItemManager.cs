/*
 * After a catch, shows the caught object's name and spawns a display camera. Both the
 * AddToCollection button and the back button increment the collection count, load GamePlayScreen
 * and fire the game-start event. The camera is destroyed once the exit animation completes.
 */
using UnityEngine;

public class GameOverCollectionScreenGuiItemManager : GUIItemsManager 
{
	public GameObject _ShowFishCamera;
	public GUIText _ObjectName;
	
	private GameObject mShowCamReference;
	
	private void Start()
	{
		Init();
		ShowCamGeneration();
	}
	public override void OnSelectedEvent(GUIItem item)
	{
		if (_screenManager != null)
		{
				if(item.name == "AddToCollection")
				{							
					ObjectStorage._instances.IncreaseCollectionObjectCount();
					_screenManager.LoadScreen("GamePlayScreen");
					EventManager.GameStartTrigger();
				}
		}
	}
	public override void OnExitAnimationCompleted()
	{
		if(mShowCamReference != null)	
		{	
			Destroy(mShowCamReference);		
		}
	}	
	private void ShowCamGeneration()
	{
		// The name comes from GameManager's stored fish name rather than from this screen.
		_ObjectName.text	= GameManager.instance._StoreFishName.ToString();
		mShowCamReference 	= 	(GameObject)Instantiate(_ShowFishCamera);
	}
	public override void OnBackButton()
	{
		ObjectStorage._instances.IncreaseCollectionObjectCount();
		_screenManager.LoadScreen("GamePlayScreen");
		EventManager.GameStartTrigger();
	}
}
