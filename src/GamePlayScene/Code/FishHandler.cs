/*
 * Sets up a hooked fish or obstacle. Start copies strength, escape time and reel values from
 * ObjectGenEditor into ThreadHandler and GameManager's strength bar, and registers this object as
 * the current caught object. One second later it moves the object onto the hook. Update returns
 * the object to layer 0 once ObjectMoving reports the up state, and turns it once after it has
 * reached the hook. FishCaught keeps the highest weight recorded for each object name in
 * PlayerPrefs.
 */
using UnityEngine;

public class FishHandler : MonoBehaviour {
	
    public string _sFishName;
	public enum _eObjectType
	{
		Fish,
		Obsticles,
	}		
	/// <summary>
	/// Awake overwrites this field, so it refers to the handler that awoke most recently.
	/// </summary>
	public static FishHandler _instances;
	
	public enum _eObjectCatagory
	{
		None,
		BarBel,
		Black_Crappie,
		Bluegill,
		Channel_Catfish,
		Common_Carp,
		Gudgeon,
		Largemouth_Bass,
		Perch,
		Pikes,
		Redbreast_SunFish,
		Roach,
		Trout,
		YellowFin_Tuna,
		
		AnchorObject,
		BootObject,
		CannonballObject,
		CannonObject,
		DiverObject,
		FingerRingObject,
		HelmetObject,
		JugObject,
		LifebeltObject,
		LogObject,
		NecklaceObject,
		PaintingObject,
		PirateHatObject,
		PistolObject,
		ShipwheelObject,
		SodaBottleObject,
		SwordObject,
		TreasureBoxObject,
		TyreObject,
		WineBottleObject,
		
		Anemone,
		AngelFish,
		BlueMarlin,
		BlueTang,
		Grouper,
		Mackerel,
		MahiMahi,
		PowderSorgeonFish,
		SchoolingBannerFish,
		TriggerFish,
		Wahoo,
		YellowFish,
		FGlobefish,
		RayFish,
		FJellyFish,
		FNemo,
		FOyster,
		FShark,
		FStarFish,
		FTune,
		FTurtle,
		
		Bream,
		PeacockBass,
		Arapaima,
		Arawana,
		picuda,
		RedTailCatFish,
		Cachama,
		NeedleJaw,
		Piranha,
		VampireFish,
		WolfFish,
		NilePerch,
		Tilapia,
		TigerFish,
		
		ButterflyFish,
		ClownFish,
		DamselFish,
		SurgeonFish,
		Wrasse,
		TriggerFish1,
		FGrouperNew,
		
		NileJug,
		NileMask,
		NileMilkJug,
		NileSeal,
		NIleVase,
		
	}
	/// <summary>
	/// Start forces this to 1 and hands it to ThreadHandler as _fishPower.
	/// </summary>
	public float _fFixStrenghtFactor;		
	public float _iFishwat = 200;
    public float _fFishCatchTime = 2;
	public float _fCoinReward = 2;
	public float _iMaxWat = 500;
	private float StartTime;
	public Transform mHookParent;
	public Transform mMyFishTransform;
	public float _fishEscapedTime = 25;
	/*0 means fish Object
	1 means obsticles
	*/
	
		
	public bool bOnce;
	/// <summary>
	/// Ensures the rotation in Update is applied only once.
	/// </summary>
	private bool mOnceChange;
	public float mdistances;
	
	public float _fishStrengthPower;
	public float _lineStrength;
	public _eObjectType _eCurrentObjectType;
	public float _fishPower;
	public float _fishBarSpeed;
	public _eObjectCatagory _eCurrentObjectCatagory;
	
	public float _fishLineForceSpeed;
	public float _objectStrengthPower;
	public float _fishCatchedSpeed;
	
	public int _mingiftCoinsValue;
	public int _maxgiftCoinsValue;
	
	public string _objectName;
	
	private void Awake()
	{
		_instances = this;
	}
	private void Start()
	{
		_fishStrengthPower = ObjectGenEditor._instance._ObjectStrengthPower;
		GameManager.instance._CurrentCaughtedFish = gameObject;
		// The object and its first child both go to layer 14 here, and are put back to layer 0 by
		// Update or ChangeLayer.
		gameObject.layer = 14;
		_fFixStrenghtFactor = 1;
		
		mMyFishTransform = this.transform;
		// Requires a scene object named "HookParentController(Clone)" with at least one child.
		// GameObject.Find returns null otherwise, and the .transform access then throws.
		mHookParent = GameObject.Find("HookParentController(Clone)").transform.GetChild(0).transform;
		
		this.transform.GetChild(0).gameObject.layer = 14;
		ThreadHandler.instance._fishPower = _fFixStrenghtFactor;
		ThreadHandler.instance._strength = ObjectGenEditor._instance._lineStrength;
		ThreadHandler.instance._currentFishStrengthPower = _fishStrengthPower;
		
		_fishEscapedTime = ObjectGenEditor._instance._fishEscapedTime;
		GameManager.instance._strengthbar._fishEscapedTime = _fishEscapedTime;
		
		// Fixed at 0.15 whatever value the Inspector holds.
		_lineStrength = 0.15f;
		GameManager.instance._strengthbar.lineStrength = _lineStrength;

		
		_fishLineForceSpeed = 0.1f;
		// Fish get ObjectGenEditor's reel-free value, while obstacles get 0 and mark the bar's
		// _objectType as true.
		if(_eCurrentObjectType == _eObjectType.Fish)
		{
			GameManager.instance._strengthbar._objectType = false;
			GameManager.instance._strengthbar._reelFreeValue = ObjectGenEditor._instance._reelFreeValue;
		}
		else
		{
			GameManager.instance._strengthbar._objectType = true;	
			GameManager.instance._strengthbar._reelFreeValue = 0;
		}
		GameManager.instance._strengthbar._fishLineForceSpeed = _fishLineForceSpeed;
		switch(_eCurrentObjectType)
		{
			case _eObjectType.Fish:
					
					GameManager.instance._currentObjectType = GameManager.eObjectType.eFishType;
					break;
			case _eObjectType.Obsticles:
					_objectStrengthPower = 0.5f;
					GameManager.instance._currentObjectType = GameManager.eObjectType.eObjectType;
					ThreadHandler.instance._objectStrengthPower = _objectStrengthPower;
					break;	
			
		}
		// A bar speed left at 0 defaults to 5 before it is passed to the strength bar.
		if(_fishBarSpeed == 0)
		{
			_fishBarSpeed = 5;
		}
		GameManager.instance._strengthbar._barmomentSpeed = _fishBarSpeed;
		// The one-second delay lets the object stay in place before MakeChild snaps it to the
		// hook.
		Invoke("MakeChild",1f);
		_fishCatchedSpeed = 2f;
		
		
		// Necklace objects switch on the bar's line check and get a catch speed of 0 instead of
		// the 2 set just above.
		if(_eCurrentObjectCatagory == _eObjectCatagory.NecklaceObject)
		{
			GameManager.instance._strengthbar._linecheck = true;
			
			_fishCatchedSpeed = 0f;
		}
	}
	
	
	private void Update () 
	{
		// Requires at least one child. The state check stops once the child has left layer 14.
		if(this.transform.GetChild(0).gameObject.layer != 0)
		{
			if(ObjectMoving._instances._currentUpstate == ObjectMoving.eMoveUpState.Upstate)
			{
				gameObject.layer = 0;
				this.transform.GetChild(0).gameObject.layer = 0;
			}
		}
		
		if(GameManager.instance._CurrentameState != GameManager._GameState.Pause)
		{
			if(bOnce == true && mOnceChange == false)
			{			
				// Once the object is on the hook, it is rotated to (0,0,90) the first time its z
				// position is 3 or less, and never again.
				if(mMyFishTransform.position.z <= 3)
				{	
					mMyFishTransform.eulerAngles = new Vector3(0,0,90);
					mOnceChange = true;
				}
			}
		}
	}
	
	public void ChangeLayer()
	{
		
		gameObject.layer = 0;
		this.transform.GetChild(0).gameObject.layer = 0;
	}
	
	/// <summary>
	/// Doubles the playback speed of the first child's default clip, so repeated calls compound: 1
	/// becomes 2, then 4.
	/// </summary>
	public void ChangeSpeed()
	{		
		string animationState = transform.GetChild(0).animation.clip.name;
		transform.GetChild(0).animation[animationState].speed = transform.GetChild(0).animation[animationState].speed * 2;
	}
	
	/// <summary>
	/// Moves the object to the hook's position and parents it there, then raises GameManager's
	/// catch state and arms the rotation check in Update.
	/// </summary>
	public void MakeChild()
	{
		mMyFishTransform.transform.active = false;
		mMyFishTransform.position = mHookParent.position;
		mMyFishTransform.parent = mHookParent;
		GameManager.instance._bFishCatchState = true;
		bOnce = true;
	}	
	
	/// <summary>
	/// Only fish record a weight; obstacles leave _iMaxWat unchanged.
	/// </summary>
	public void FishCaught()
	{
		if(_eCurrentObjectType == _eObjectType.Fish)
		{
		_objectName = transform.name;
		_iFishwat = ObjectGenEditor._instance._objectMinWeight;
		
		// PlayerPrefs.GetFloat returns 0 for a missing key, so the first catch of a name is always
		// stored. After that the value is only raised. For example, a stored 300 and a new 250
		// keep 300, and _iMaxWat becomes 300.
		if(PlayerPrefs.GetFloat(_objectName) <= _iFishwat)
		{					
			PlayerPrefs.SetFloat(_objectName,_iFishwat);
						
		}
		
			_iMaxWat = PlayerPrefs.GetFloat(_objectName);
		}
	}
}
