/*
 * Switches one screen between a collection view and a trophies view. Start spawns two cameras and
 * a pop-up ScreenManager, loads CollectionScreen in it, and creates the collection parent object.
 * The Collection and Trophies buttons swap which parent object and pop-up screen are live and
 * disable the button of the view being shown, while mTrophiesShown records which view that is.
 * When the exit animation completes, everything spawned here is destroyed, including the scene
 * objects named after the pop-up screens.
 */
using UnityEngine;

public class CollectionsAndTrophiesGUIItemsManager : GUIItemsManager 
{
	public GameObject _CollectionCam1;
	public GameObject _CollectionCamera2;
	public GameObject CollectionCamera3;
	public GUIItemButton _CollectionButton;
	public GUIItemButton _TrophiesButton;
	public Texture2D[] _ButtonImages;
	public GameObject _CollectionParentObj;
	public GameObject _TrophiesParentObj;
	public GameObject _PopUpScreenManager;
	private ScreenManager mPopUpScreenMAnager;
	private GameObject mCollectionCamera1Ref;
	private GameObject mCollectionCamera2Ref;
	private GameObject mCollectionCamera3Ref;
	/// <summary>
	/// False means the collection view is showing. Checking it stops a button from reloading the
	/// view that is already shown.
	/// </summary>
	private bool mTrophiesShown;
	private GameObject mgoScreenManager;
	private GameObject mgoCollectionObjRef;
	private GameObject mgoTrophisObjRef;
	void Start()
	{			
		Init();	
		// Cameras 2 and 3 live for the whole screen, while camera 1 exists only while trophies are
		// shown.
		mCollectionCamera2Ref = (GameObject)Instantiate(_CollectionCamera2);	
		mCollectionCamera3Ref = (GameObject)Instantiate(CollectionCamera3);
		mgoScreenManager = (GameObject)Instantiate(_PopUpScreenManager);
		mPopUpScreenMAnager = mgoScreenManager.GetComponent<ScreenManager>();
		
		mPopUpScreenMAnager.LoadScreen("CollectionScreen");
		// The collection view opens first, so its button starts disabled.
		_CollectionButton.setDisabled(true);
		
		_TrophiesButton.GetComponent<GUIItemButton>()._texHoverState = _ButtonImages[2];
		mgoCollectionObjRef = (GameObject)Instantiate(_CollectionParentObj);
	}
	
	public override void OnSelectedEvent(GUIItem item)
	{				
		if (meState == eGUI_ITEMS_MANAGER_STATE.Settled)
		{
			if(item.name == "CollectionButton")
			{
				// Does nothing while the collection view is already shown.
				if(mTrophiesShown)
				{
					mTrophiesShown = false;
					_TrophiesButton.guiTexture.texture = _ButtonImages[2];
					_TrophiesButton.GetComponent<GUIItemButton>()._texNormalState = _ButtonImages[2];
					_TrophiesButton.GetComponent<GUIItemButton>()._texHoverState = _ButtonImages[2];
					Destroy(mgoTrophisObjRef);
					// Camera 1 belongs only to the trophies view, so it goes when returning to the
					// collection view.
					Destroy(mCollectionCamera1Ref);
					mPopUpScreenMAnager.LoadScreen("CollectionScreen");	
					mgoCollectionObjRef = (GameObject)Instantiate(_CollectionParentObj);
					_CollectionButton.setDisabled(true);
					_TrophiesButton.setDisabled(false);
				}
			}
			
			else if(item.name == "TrophiesButton")
			{
				if(!mTrophiesShown)
				{
					mTrophiesShown = true;
					Destroy(mgoCollectionObjRef);
					mPopUpScreenMAnager.LoadScreen("TrophyScreen");
					mgoTrophisObjRef = (GameObject)Instantiate(_TrophiesParentObj);
					mCollectionCamera1Ref = (GameObject)Instantiate(_CollectionCam1);
					_CollectionButton.setDisabled(false);
					_TrophiesButton.setDisabled(true);
				}
			}
			
			else if(item.name == "BackButton")
			{
				
				// Camera 1 exists only while trophies are shown, and its CollectionManagerHandler
				// cleanup runs before the object itself is destroyed.
				if(mCollectionCamera1Ref)
				{
					mCollectionCamera1Ref.GetComponent<CollectionManagerHandler>().DestroyObject();
					Destroy(mCollectionCamera1Ref);
					
				}
				SoundControll._instances.PlaySfx(0);
				_screenManager.LoadScreen("EnviromentSelectionScreen");
			}
		}
	}
	public override void OnExitAnimationCompleted()
	{
		Destroy(mCollectionCamera2Ref);
		Destroy(mCollectionCamera3Ref);
		Destroy(mgoScreenManager);
		// Destroys the ScreenManager component as well as its GameObject destroyed just above.
		Destroy(mPopUpScreenMAnager);	
		if(mCollectionCamera1Ref)
		{
			mCollectionCamera1Ref.GetComponent<CollectionManagerHandler>().DestroyObject();
			Destroy(mCollectionCamera1Ref);
		}
		
		// Only the view that was live still has a parent object. Its pop-up screen is found by
		// name and must exist, or .gameObject throws on the null result.
		if(mgoTrophisObjRef)
		{
			Destroy(mgoTrophisObjRef);
			Destroy(GameObject.Find("TrophyScreen").gameObject);
		}
		if(mgoCollectionObjRef)
		{
			Destroy(mgoCollectionObjRef);
			Destroy(GameObject.Find("CollectionScreen").gameObject);
		}
		
	}
	public override void OnBackButton()
	{
		SoundControll._instances.PlaySfx(0);
		_screenManager.LoadScreen("EnviromentSelectionScreen");
	}
}
