/*
 * Drives the fishing tension display: the x scale of _lineTarget shows line tension and the x
 * scale of _fishTarget shows the hooked catch's remaining strength. ActiveLineBar shows both bars
 * and subscribes to pause events. While the mouse is held, Update raises tension toward a target,
 * and for fish it also wears down strength once per second, shakes the fish bar and runs an escape
 * timer. Tension above 0.95 breaks the line, and every break or escape path calls Reset, which
 * restores defaults and hides both bars.
 */
using UnityEngine;

public class StrengthBar : MonoBehaviour
{

	public Transform _lineBar;
	public Transform _fishBar;
	public float _minposLine;
	public float _maxposLine;
	
	public float _minposfishBar;
	public float _maxposfishBar;
	
	
	public Transform _lineTarget;
	
	public Transform _fishTarget;
	
	public float _fishStrength;
	public  float _lineStrength;
	
	private float mLineScaleX;
	private float mFishScaleX;
	public enum eLineStatus
	{
		defaultSt,
		lineSt,
		linebreak
	}
	public eLineStatus _currentLineStatus;
	public enum eFishLiveState
	{
		liveState,
		diedState,
	}
	
	public eFishLiveState _currentFishLiveState;
	
	
	/// <summary>
	/// Set through StoreObjectType; only eFishType turns on shaking, strength loss and the escape
	/// timer.
	/// </summary>
	enum eObjectType
	{
		eDefault,
		eFishType,
		eObjectType,
	}
	
	
	public Transform _fishObject;
	public bool _fishCatched;
	public Vector3 _finalPos;
	private Vector3 _fishStrengthPos;
	private bool mMoveFish;
	public float _fishStrengthPower;
	private Vector3 mcurrentPos;
	private float mtime;
	private bool mmoveUp;
	
	private float mFishPower;
	
	public float _fishmovingSpeed;
	private float _decreaseFishStrength;
	public float _startTime;
	public bool _fishStrengthPowerStart;
	public bool mfishCatched;
	
	/// <summary>
	/// Fish strength drawn as _fishTarget's x scale; it starts at 0.9 and drops 0.01 per second of
	/// reeling, stopping once it is no longer above 0.7.
	/// </summary>
	public float mlength;
	
	private float mspeed;
	
	/// <summary>
	/// Start of the escape timer; 0 means unset, so Update stamps it on the first caught frame and
	/// Reset clears it again.
	/// </summary>
	private float mfreeFishTime;
	
	public float _fishEscpesTime;
	public Transform _fishBarObject;
	private float mFishBarStartY;
	private float mRealPostiony;
	
	/// <summary>
	/// Switches the fish bar between a 0.5 s shaking phase and a 0.15 s resting phase, both timed
	/// from barstoptime.
	/// </summary>
	private bool mstop;
	
	private float barstoptime;
	
	private	float mlineStrength;
	
	private float mfishescapedtime;
	
	private float mPauseTime;
	
	private int monetimeAdd;
	
	private bool mfishStrengthStart;
	
	
	/// <summary>
	/// Base of the tension target; Update moves the line scale toward this value plus mfishForce.
	/// It is zeroed on mouse release and in Reset, and it is separate from _currentLineScale.
	/// </summary>
	public float mcurrentLineScale;
	
	private float mfishForce;
	
	private float mfishLineForceSpeed;
	
	private bool mlinecheck;
	
	private eObjectType mcurrentObjectType;
	public float _fishStrengthPowerStopLimit;
	
	private float mdelay;
	
	public float _barmomentSpeed
	{
	get{
	return mspeed;
	}set
	{
	mspeed = value;
	}
	}
	
	public float lineStrength
	{
	get
	{
	return mlineStrength;
	}
	set
	{
	mlineStrength = value;
	}
	}
	
	public float _fishEscapedTime
	{
	get{
	return mfishescapedtime;
	}set
	{
	mfishescapedtime = value;
	}
	}
	
	public bool fishStrength
	{
	get
	{
	print ("Strength" + mfishStrengthStart);
	return mfishStrengthStart;
	}
	set
	{
	mfishStrengthStart = value;
	}
	}
	
	public float _fishForce
	{
	get
	{
	return mfishForce;
	}set
	{
	mfishForce = value;
	}
	}
	
	public float _fishLineForceSpeed
	{
	get
	{
	return mfishLineForceSpeed;
	}set
	{
	mfishLineForceSpeed = value;
	}
	}
	
	public bool _linecheck
	{
	get
	{
	return mlinecheck;
	}
	set
	{
	mlinecheck = value;
	}
	}
	
	public float _delay
	{
		get
		{
		return mdelay;
		}set
		{
		mdelay = value;
		}
	}
	
	/// <summary>
	/// While true, held input neither jitters nor raises the tension, but the clamp and break
	/// checks still run.
	/// </summary>
	public bool _objectType
	{
		get
		{
		return mObject;
		}
		set
		{
		mObject = value;
		}
	}
	
	public Transform _moveObjetct
	{
		get
		{
		return moveObject;
		}
		set
		{
		moveObject = value;
		}
	}
	
	public float _maxlimit
	{
		get
		{
		return mMaxlimit;
		}
		set
		{
		mMaxlimit = value;
		}
	}
	
	public float _reelFreeValue
	{
		get
		{
		return mreelFreeValue;
		}
		set
		{
		mreelFreeValue = value;
		}
	}
	
	/// <summary>
	/// Backs mlineScale, which ChangeScale writes; Update reads mcurrentLineScale instead.
	/// </summary>
	public float _currentLineScale
	{
		get
		{
		return mlineScale;
		}
		set
		{
		mlineScale = value;
		}
	}
	
	
	
	
	private bool mObject;
	
	private Transform moveObject;
	
	private float mdistance;
	
	private float mMaxlimit;
	
	
	private float mreelFreeValue;
	
	private float mlineScale;
	
	private bool monetime;
	
	private float mLineBaseScaleX;
	
	private bool _strengthBarValue;
	
	void Start ()
	{
	
	mlength=0.9f;
	
		_fishStrength = 1;
		_fishmovingSpeed = 1;
		// mRealPostiony is the base height that the shake offsets from and that Reset restores.
		mFishBarStartY = _fishBarObject.position.y;
		mRealPostiony = _fishBarObject.position.y;
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	if(mfishCatched)
		{
		
		 _fishTarget.localScale = new Vector3 (mlength ,_fishTarget.localScale.y , _fishTarget.localScale.z);  
		 
		 if(mstop && mcurrentObjectType == eObjectType.eFishType )
			{
			 if(mfishStrengthStart)
				{
				print ("in object shaking" + mspeed);
				// PingPong keeps the offset between 0 and 0.004, so the bar bobs upward from its
				// base at a rate set by mspeed.
				_fishBarObject.transform.position = new Vector3 (_fishBarObject.transform.position.x,mRealPostiony + Mathf.PingPong (Time.time * mspeed, 0.004f),_fishBarObject.transform.position.z);
				}else
				{
				// Time.deltaTime is tiny, so here the bar stays within 0.0005 of its base.
				_fishBarObject.transform.position = new Vector3 (_fishBarObject.transform.position.x,mRealPostiony + Mathf.PingPong (Time.deltaTime, 0.0005f),_fishBarObject.transform.position.z);
				}
			 
			  if((Time.time - barstoptime) > 0.5f && mstop)
			  {
			     mstop = false;
			     barstoptime = Time.time;
			  }
			}
		  
		  // A shake that starts at 10.0 stops at 10.5, and the next one begins after 10.65.
		  if((Time.time - barstoptime) > 0.15f && mstop == false && mcurrentObjectType == eObjectType.eFishType )
		  {
		     mstop = true;
		     barstoptime = Time.time;
		  }
		 
		 if(mfreeFishTime == 0.00f)
		 {
		 mfreeFishTime = Time.time;
		 }
		 
		 // The fish escapes when the timer passes mfishescapedtime while its strength is still at
		 // least 0.71.
		 if((Time.time - mfreeFishTime) > mfishescapedtime && mlength >=0.71f  && mcurrentObjectType == eObjectType.eFishType)
		 {
		 
		 Reset ();
		 GameManager.instance.FishEscaped();
		 }
		 
		}
		
		
		
		// Both bars shrink toward zero at 1 unit per second, so a full 0.9 bar empties in 0.9 s.
		if(_currentFishLiveState == eFishLiveState.diedState && _lineBar.active)
		{
		_fishTarget.localScale = new Vector3 (Mathf.MoveTowards(_fishTarget.localScale.x,0,1 * Time.deltaTime)  ,_fishTarget.localScale.y , _fishTarget.localScale.z);  
		_lineTarget.localScale = new Vector3 (Mathf.MoveTowards(_lineTarget.localScale.x,0,1 * Time.deltaTime)  ,_lineTarget.localScale.y , _lineTarget.localScale.z);
		}
	
	
		// While the thread is still moving, tension only jitters by up to 0.01 around the scale
		// captured on the first held frame, which monetime guards.
		if(_lineBar.active && Input.GetMouseButton (0) && _currentLineStatus == eLineStatus.lineSt
		&& GameManager.instance._moveThread && !GameManager.instance._fishStrengthPowerStop && !mlinecheck && !mObject)
			{
			if(monetime == false)
				{
				mLineBaseScaleX = _lineTarget.localScale.x;
				monetime = true;
				}
			
			if((mcurrentLineScale + mfishForce) > 0)
				{
				
				if(_lineTarget.localScale.x < 1)
					_lineTarget.localScale = new Vector3 (mLineBaseScaleX + Mathf.PingPong (Time.time * 8, 0.01f)  ,_lineTarget.localScale.y , _lineTarget.localScale.z);
				}
			
			if(_lineTarget.localScale.x > 0.95f)
				{
				Reset ();
				GameManager.instance.ThreadBreak();
				}
			
			}
	
		// Reeling branch: it marks the catch as hooked and stops the release relaxation.
		if(_lineBar.active && Input.GetMouseButton (0) && _currentLineStatus == eLineStatus.lineSt
		&& !GameManager.instance._moveThread && !GameManager.instance._fishStrengthPowerStop && !mlinecheck)
			{
			mmoveUp = false;
			mfishCatched = true;
			
				// Once per second: strength drops 0.01, shake speed drops 0.5 while above 1, and
				// ThreadHandler's power rises 0.01.
				if((Time.time - _startTime) > 1f  && mcurrentObjectType == eObjectType.eFishType)
				{
				if(mlength > 0.7f)
					mlength = mlength - 0.01f;
				if(_barmomentSpeed > 1)
					_barmomentSpeed = _barmomentSpeed - 0.5f;
					
				_startTime = Time.time;
				
				ThreadHandler.instance._currentFishStrengthPower = ThreadHandler.instance._currentFishStrengthPower + 0.01f;
				
				// Falling below the stop limit kills the fish along the same path as FishDied.
				if(mlength < _fishStrengthPowerStopLimit)
				 {
				 	
					mfishCatched = false;
					_currentLineStatus = eLineStatus.defaultSt;
					_currentFishLiveState = eFishLiveState.diedState;
					ThreadHandler.instance._currentFishStrengthPower = 2;
				 }
				}
			
			if(!mObject)
			{
			monetime = false;
			// Tension moves toward mcurrentLineScale + mfishForce at mlineStrength per second; for
			// example, from 0.2 toward 0.6 at a rate of 0.3 takes about 1.33 s.
			if(_lineTarget.localScale.x < 1)
			_lineTarget.localScale = new Vector3 (Mathf.MoveTowards(_lineTarget.localScale.x,mcurrentLineScale + mfishForce,mlineStrength * Time.deltaTime) ,_lineTarget.localScale.y , _lineTarget.localScale.z);
			}
			
			if(_lineTarget.localScale.x > 1)
			{
			_lineTarget.localScale = new Vector3 (1  ,_lineTarget.localScale.y , _lineTarget.localScale.z);
			}
			
			if(_lineTarget.localScale.x > 0.95f)
			{
			Reset();
			GameManager.instance.ThreadBreak();
			}
			}
		
		
		
		// Each release shortens the escape window by 0.1 s and zeroes the tension target so the
		// line relaxes.
		if(Input.GetMouseButtonUp(0))
		{
		monetime = false;
		mmoveUp = true;
		
		_lineStrength = 0;
		
		_fishEscapedTime = _fishEscapedTime - 0.1f;
		
		mcurrentLineScale = 0;
		}
		
		if(mmoveUp)
		{
		// Relaxes toward _lineStrength, which is 0 after a release, at 1 per second until the
		// reeling branch clears mmoveUp.
		_lineTarget.localScale = new Vector3 (Mathf.MoveTowards(_lineTarget.localScale.x,_lineStrength,1 * Time.deltaTime) ,_lineTarget.localScale.y , _lineTarget.localScale.z);
		}
		
	}
	
	
	
	
	
	public void ActiveLineBar()
	{
	// The bar cameras render only layer 4 and layer 9; Paused switches both to layer 0.
	_lineBar.camera.cullingMask = 1 << 4;
	_fishBar.camera.cullingMask = 1 << 9;
	
	// Subscribes only once, so repeated activations add no duplicate pause or resume handlers.
	if(monetimeAdd == 0)
	{
	EventManager.Pause +=  new EventManager.GameEvent (Paused);
	EventManager.Resume += new EventManager.GameEvent (Resume);
	monetimeAdd = 1;
	}
	mstop = true;
	 _lineBar.active = true;
	 ActiveFishBar();
	 _currentLineStatus = eLineStatus.lineSt;
	 _fishCatched = true;
	}
	
	void OnDestroy()
	{
	// Delegates built from the same method and target compare equal, so this removes the handlers
	// added in ActiveLineBar.
	EventManager.Pause -= new EventManager.GameEvent (Paused);
	EventManager.Resume -= new EventManager.GameEvent (Resume);
	}
	
	public void ActiveFishBar()
	{
	_fishBar.active = true;
	}
	
	
	
	public void DeActiveLineBar()
	{
	_lineBar.active = false;
	}
	
	public void DeActiveFishBar()
	{
	_fishBar.active = false;
	}
	
	public void Reset()
	{
	_strengthBarValue = false;
	mcurrentLineScale = 0;
	_linecheck = false;
	fishStrength = false;
	mlength = 0.9f;
	_fishStrength = 1;
	_fishmovingSpeed = 1;
	_currentLineStatus = eLineStatus.defaultSt;
	_currentFishLiveState = eFishLiveState.liveState;
	mMoveFish = false;
	_fishStrengthPowerStart = false;
	mfishCatched = false;
	_fishBarObject.position = new Vector3(_fishBarObject.position.x,mRealPostiony,_fishBarObject.position.z);
	DeActiveLineBar();
	DeActiveFishBar();
	mstop = false;
	mfreeFishTime = 0.00f;
	mPauseTime = 0;
	
	mcurrentLineScale = 0;
	_fishForce = 0;
	}
	
	
	/// <summary>
	/// Disabling the component stops Update, which freezes every timer and animation until Resume
	/// runs.
	/// </summary>
	public void Paused()
	{
	if(_lineBar.active)
	{
	_lineBar.camera.cullingMask = 1 << 0;
	_fishBar.camera.cullingMask = 1 << 0;
	
	mPauseTime = Time.time;
	
	this.enabled = false;
	}
	}
	
	public void Resume()
	{
	if(_lineBar.active)
	{
	_lineBar.camera.cullingMask = 1 << 4;
	_fishBar.camera.cullingMask = 1 << 9;
	
	
	// Shifts every timestamp by the paused span so that time spent paused doesn't count; for
	// example, a pause from 10 to 13 moves mfreeFishTime forward by 3.
	mPauseTime =  Time.time - mPauseTime;
	barstoptime = barstoptime + mPauseTime;
	mfreeFishTime = mfreeFishTime + mPauseTime;
	_startTime = _startTime + mPauseTime;
	this.enabled = true;
	}
	}
	
	public void LineBreak()
	{
		Reset ();
		GameManager.instance.ThreadBreak();
	}
	
	public void StoreObjectType (int i)
	{
	// Any value other than 0 or 1 keeps the previous type.
	switch(i)
	{
	case 0:
	mcurrentObjectType = eObjectType.eFishType;
	
	break;
	
	case 1:
	mcurrentObjectType = eObjectType.eObjectType;
	break;
	}
	}
	
	public void FishEscaped()
	{
	Reset ();
	print ("fish escaped");
	GameManager.instance.FishEscaped();
	}
	
	public void ChangeScale()
	{
	_currentLineScale = _lineTarget.localScale.x;
	}
	
	public void FishDied()
	{
		// The guard makes repeated calls harmless once the fish has already died.
		if(_currentFishLiveState != eFishLiveState.diedState)
		{
		mfishCatched = false;
		_currentLineStatus = eLineStatus.defaultSt;
		_currentFishLiveState = eFishLiveState.diedState;
		ThreadHandler.instance._currentFishStrengthPower = 2;
		}
	
	}
}
