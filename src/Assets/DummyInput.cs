/*
 * Drives one hooked object through the fishing loop. It waits out a catch delay, then pulls the
 * object toward _target and switches the global move state to vertical. It then reels the object
 * toward a distance point and finally up to its parent, where it reports the result and disables
 * itself. Each frame, Update reads mouse press, hold and release and, together with shared
 * GameManager, StrengthBar, RopeScript and ThreadHandler state, picks the input state that makes a
 * live fish shake, drift away or get reeled. Start reads tuning from ObjectGenEditor,
 * Inputcontroll and FishHandler for the instance with _check set, and pause and resume events stop
 * Update and shift the catch timer.
 */
using UnityEngine;
using System.Collections;

public class DummyInput : MonoBehaviour
{
	public Transform _target;
	public eInputState mcurrentInputState;
	/// <summary>
	/// Becomes eFishCatched when the object reaches _target and switches to vertical movement; the
	/// shake and drift blocks in Update run only in that state.
	/// </summary>
	eFishState mcurrentFishState;
	public eMoveDir _currentdir;
	public bool _check;
	public bool _checkdestroy;
	public float _limit;
	public bool move;
	public Transform _lsatTarget;
	Transform mdispoint;
	Transform mParrent;
	float mtime;
	bool mdisablerigidbody;
	public Transform _lastObject;
	/// <summary>
	/// Set once the catch delay has elapsed, so the line bar is activated a single time per object.
	/// </summary>
	bool moveLineBar;
	bool _objectedcatched;
	/// <summary>
	/// Start of the catch delay; Resumes pushes it forward by the length of each pause.
	/// </summary>
	float fishCatchedTime;
	public bool mfishCatched;
	public float _fishCatchedTime;
	Transform mwaterSplash;
	public GameObject _fishWaterSplash;
	GameObject mfishWaterSplash;
	float PausedTime;
	float _fishMomentdelay;
	bool moneTimeCall = false;
	public bool mFishMove;
	Vector3 mCurrentPos;
	float fishMovingSpeed;
	public float _maxLimit;
	/// <summary>
	/// X position captured on the switch to vertical; every shake offset is added to this base
	/// rather than to the current x, so shaking doesn't accumulate sideways.
	/// </summary>
	float mstartpos;
	float mdelay;
	bool monetime;
	/// <summary>
	/// True when the hooked object isn't a fish type; it keeps the fish-death calls near the parent
	/// from running.
	/// </summary>
	bool mObjectType;
	GameObject _splash;
	float mfishShakeSpeed;
	int mHoldFrames;
	float mfishPower;
	float mspeed;
	int mcoins;
	float mfishSValue;
	float mFishdis;
	/// <summary>
	/// Stops the free-state drift once the object is within 0.05 on z of mstoreIntialPos; a release
	/// outside horizontal state clears it again.
	/// </summary>
	bool mmove;
	public enum eInputState
	{
		eFreeState,
		ePressAndRotate,
		ePressAndStatic,
		eClosedState,
	}
	public enum eMoveDir
	{
		staticstate,
		horizontal,
		vertical,
	}
	/// <summary>
	/// Only an instance with _check set reads its tuning from the shared singletons and registers
	/// itself with the StrengthBar; every instance still gets the delayed physics freeze from
	/// rigidbodyDisable.
	/// </summary>
	void Start()
	{
		_currentdir = eMoveDir.horizontal;
		_limit = 40f;
		if (_check)
		{
			mParrent = transform.parent;
			StartCoroutine(movestart());
			GameManager.instance._strengthbar._fishObject = transform;
			fishCatchedTime = Time.time;
			GameManager.instance._currentObjectState = GameManager.eObjectCatchState.eObjectNotCatched;
			_fishCatchedTime = ObjectGenEditor._instance._objectGenTimeDelay;
			_maxLimit = Inputcontroll.instances._currentMaxLimit;
			GameManager.instance._strengthbar._maxlimit = _maxLimit;
			// The splash is found by its clone name and parented at this object's origin so it
			// travels with it.
			_splash = GameObject.Find("WaterSplash1(Clone)");
			fishMovingSpeed = Inputcontroll.instances._currentFishSpeed;
			mfishShakeSpeed = Inputcontroll.instances._currentFishShakeSpeed;
			_splash.transform.parent = transform;
			mfishPower = FishHandler._instances._fishPower;
			_splash.transform.localPosition = Vector3.zero;
		
			mspeed = FishHandler._instances._fishCatchedSpeed;
			
			
			mcoins = ObjectGenEditor._instance._coinsValueRange;
			GameManager.instance._strengthbar._moveObjetct = transform;
			mfishSValue = ObjectGenEditor._instance._fishLineStrengthValue;
			// The current position seeds mstoreIntialPos, the z target that a released fish drifts
			// toward.
			mstoreIntialPos = transform.position;
			mMoveDir.z = transform.position.z;
			mintialPosZ = transform.position.z;
			// mdistancesZ sets how close to mdispoint the object must get before it turns to the
			// final climb toward the parent.
			mdistancesZ = ObjectGenEditor._instance._currentdis;
		}
		StartCoroutine(rigidbodyDisable());
	}
	
	/// <summary>
	/// Blocks run in a fixed order and several read state set by earlier blocks in the same frame,
	/// so reordering them changes behaviour; the catch-delay block sits before the pull toward
	/// _target, so the pull can start in the same frame the delay elapses.
	/// </summary>
	void Update()
	{
		// After the fish is marked dead during the climb, any mouse movement while the rope is
		// down and the thread moves lowers the object toward y = -7 at one unit per second.
		if (_check && mfishdied && GameManager.instance._currentRopeState == GameManager.eRopeState.eRopeDown && GameManager.instance._moveThread)
		{
			if ((Input.mousePosition - mlastmousePos).magnitude != 0)
			{
				transform.position = Vector3.MoveTowards(transform.position, new Vector3(transform.position.x, -7f, transform.position.z), 1f * Time.deltaTime);
			}
			// Stored on every frame of this state, so movement is measured only against the
			// previous frame.
			mlastmousePos = Input.mousePosition;
			
		}
		if (Input.GetMouseButtonUp(0))
		{
			GameManager.instance._currentRopeState = GameManager.eRopeState.enone;
		}
		// Terminal step, reached the frame after the object comes within one unit of its parent.
		// It snaps there and pays coins only for a non-obstacle fish, and disabling this component
		// ends all further updates.
		if (_check && monetimecheck)
		{
			transform.position = mParrent.position;
			if (RopeScript._instances != null)
			{
				RopeScript._instances.ChangeLayer();
			}
			QuestCoinsManager._instances.QuestCheckHandler(FishHandler._instances._eCurrentObjectCatagory,20);
			FishHandler._instances.FishCaught();
			if (GameManager.instance._currentObjectType == GameManager.eObjectType.eFishType&&!GameManager.instance._obsticalType)
			{
				GameManager.instance.GameOverShowPopUp(mcoins);
				
			}
			else
			{
				GameManager.instance.GameOverShowPopUp(0);
			}
			GameManager.instance._strengthbar.Reset();
			
			this.enabled=false;
			
			
		}
		
		// On release, a dead fish frees the reel with value 1 and counts as caught, and a live
		// fish doesn't; vertical direction clears the flag for any type because that check comes
		// last.
		if (Input.GetMouseButtonUp(0))
		{
			
			if (GameManager.instance._currentObjectType == GameManager.eObjectType.eFishType && GameManager.instance._strengthbar._currentFishLiveState == StrengthBar.eFishLiveState.diedState)
			{
				GameManager.instance._strengthbar._reelFreeValue = 1;
				GameManager.instance.fishCatched = true;
			}
			else if (GameManager.instance._currentObjectType == GameManager.eObjectType.eFishType)
			{
				GameManager.instance.fishCatched = false;
			}
			if (_currentdir == eMoveDir.vertical)
			{
				GameManager.instance.fishCatched = false;
			}
		}
		
		
		// Release while a live fish is hooked makes it pull away by a random 2 to 4 units along z,
		// capped at 35; e.g. z = 30 with 3 gives 33, while z = 34 with 3 gives 37, which is
		// clamped to 35.
		if (_check && mcurrentInputState != eInputState.eFreeState && Input.GetMouseButtonUp(0) && GameManager.instance._strengthbar._currentFishLiveState != StrengthBar.eFishLiveState.diedState && GameManager.instance._currentObjectType == GameManager.eObjectType.eFishType && mfishCatched)
		{
			
			GameManager.instance._strengthbar._reelFreeValue = 10f;
			GameManager.instance._strengthbar._fishForce = 0;
			mstoreIntialPos = new Vector3(transform.position.x, transform.position.y, (transform.position.z + UnityEngine.Random.Range(2f, 4f)));
			
			if (mstoreIntialPos.z > 35f)
			{
				mstoreIntialPos.z = 35f;
			}
			mcurrentInputState = eInputState.eFreeState;
			if (GameManager.instance._currentState != GameManager.eMoveState.moveHoriz)
			{
				mmove = false;
				GameManager.instance.fishCatched = true;
			}
			
			if (_currentdir == eMoveDir.vertical)
			{
				GameManager.instance.fishCatched = false;
			}
		}
		// Holding while the thread moves puts the fish in ePressAndStatic and starts the 0.1
		// second force window timed by mdelay.
		if (_check && mcurrentInputState != eInputState.ePressAndStatic && Input.GetMouseButton(0) && GameManager.instance._moveThread && GameManager.instance._strengthbar._currentFishLiveState != StrengthBar.eFishLiveState.diedState && GameManager.instance._currentObjectType == GameManager.eObjectType.eFishType)
		{
			mcurrentInputState = eInputState.ePressAndStatic;
			mdelay = Time.time;
			GameManager.instance.fishCatched = false;
		}
		// Holding while the thread is still switches to ePressAndRotate, records the current
		// position and clears the fish force.
		if (_check && mcurrentInputState != eInputState.ePressAndRotate && Input.GetMouseButton(0) && !GameManager.instance._moveThread && GameManager.instance._strengthbar._currentFishLiveState != StrengthBar.eFishLiveState.diedState && GameManager.instance._currentObjectType == GameManager.eObjectType.eFishType)
		{
			mstoreIntialPos = transform.position;
			
			GameManager.instance._strengthbar._fishForce = 0;
			mcurrentInputState = eInputState.ePressAndRotate;
			GameManager.instance.fishCatched = false;
		}
		// Free state: the fish shakes up to one unit right of mstartpos while it slides along z
		// toward mstoreIntialPos.
		if (mcurrentFishState == eFishState.eFishCatched && mcurrentInputState == eInputState.eFreeState && GameManager.instance._strengthbar._currentFishLiveState != StrengthBar.eFishLiveState.diedState && GameManager.instance._currentObjectType == GameManager.eObjectType.eFishType)
		{
			
			if (!mmove)
			{
				transform.position = new Vector3(mstartpos + Mathf.PingPong(Time.time * mfishShakeSpeed, 1f), transform.position.y, Mathf.MoveTowards(transform.position.z, mstoreIntialPos.z, fishMovingSpeed * Time.deltaTime));
			}
			
			// The difference is also negative once the fish has passed the target, so overshoot
			// triggers this too; reelFreeValue drops to 0.1 and the drift stops.
			if (mstoreIntialPos.z - transform.position.z < 0.05f)
			{
				GameManager.instance._strengthbar._reelFreeValue = 0.1f;
				mmove = true;
			}
		
			// Drifting beyond _maxLimit on z counts as an escape and moves input to eClosedState,
			// which none of the movement blocks handle.
			if (transform.position.z > _maxLimit)
			{
				print("in fish escaped");
				GameManager.instance._strengthbar.FishEscaped();
				mcurrentInputState = eInputState.eClosedState;
			}
		}
		if (mcurrentFishState == eFishState.eFishCatched && mcurrentInputState == eInputState.ePressAndStatic && GameManager.instance._strengthbar._currentFishLiveState != StrengthBar.eFishLiveState.diedState && GameManager.instance._strengthbar._currentFishLiveState != StrengthBar.eFishLiveState.diedState && GameManager.instance._currentObjectType == GameManager.eObjectType.eFishType)
		{
			// Static hold: a tighter shake, 0.2 wide, at the fishPower rate.
			transform.position = new Vector3(mstartpos + Mathf.PingPong(Time.time * mfishPower, 0.2f), transform.position.y, transform.position.z);
			// mdelay restarts every 0.1 seconds; in each frame inside a window the fish force gets
			// a random value within ±0.005, and the frame that restarts the window leaves the
			// force unchanged.
			if (Time.time - mdelay > 0.1f)
			{
				mdelay = Time.time;
			}
			else
			{
				GameManager.instance._strengthbar._fishForce = UnityEngine.Random.Range(-0.005f, 0.005f);
			}
			
			
		}
		if (mcurrentFishState == eFishState.eFishCatched && mcurrentInputState == eInputState.ePressAndRotate && GameManager.instance._strengthbar._currentFishLiveState != StrengthBar.eFishLiveState.diedState && GameManager.instance._strengthbar._currentFishLiveState != StrengthBar.eFishLiveState.diedState && GameManager.instance._currentObjectType == GameManager.eObjectType.eFishType)
		{
			// Rotate hold: a slow, fixed shake, 0.15 wide at rate 0.5.
			transform.position = new Vector3(mstartpos + Mathf.PingPong(Time.time * 0.5f, 0.15f), transform.position.y, transform.position.z);
		}
		
		// Catch delay: once _fishCatchedTime seconds have passed since fishCatchedTime, the object
		// is marked caught and the line bar activates; e.g. with a start at 10, a delay of 3 and a
		// 2 second pause, Resumes moves the start to 12 and this fires after 15.
		if (!moveLineBar && _check && GameManager.instance._currentObjectState != GameManager.eObjectCatchState.eObjectCatched && GameManager.instance._currentState == GameManager.eMoveState.moveHoriz)
		{
			if (Time.time - fishCatchedTime > _fishCatchedTime)
			{
				GameManager.instance._currentObjectState = GameManager.eObjectCatchState.eObjectCatched;
				GameManager.instance._strengthbar.mfishCatched = true;
				GameManager.instance._strengthbar._startTime = Time.time;
				if (GameManager.instance._currentObjectType == GameManager.eObjectType.eFishType)
				{
					// Type 0 is passed for a fish and 1 for anything else; non-fish objects also
					// set mObjectType.
					GameManager.instance._strengthbar.StoreObjectType(0);
				}
				else
				{
					mObjectType = true;
					GameManager.instance._strengthbar.StoreObjectType(1);
					
				}
				GameManager.instance._strengthbar.ActiveLineBar();
				moveLineBar = true;
				
				mdispoint = GameManager.instance._disPoint;
				mfishCatched = true;
				_fishMomentdelay = Time.time;
			}
		}
		
		// Once the object is caught, releasing or letting the thread move pulls it toward _target
		// by a 2·deltaTime fraction of the remaining gap each frame, so it slows as it closes in.
		if (GameManager.instance._currentState == GameManager.eMoveState.moveHoriz && !monetimecheck && GameManager.instance._currentObjectState == GameManager.eObjectCatchState.eObjectCatched)
		{
			
			if (GameManager.instance._moveThread || !Input.GetMouseButton(0))
			{
				
				{
				
					{
						transform.position = Vector3.Lerp(transform.position, _target.position, 2f * Time.deltaTime);
						// Within one unit the global state turns vertical and the shake base is
						// recorded; a fish also shows its splash and starts the rod movement.
						if (_check && Vector3.Distance(transform.position, _target.position) < 1f)
						{
							mcounter = 2;
							
							
							GameManager.instance._currentState = GameManager.eMoveState.moveVertical;
							
							mdispoint = GameManager.instance._disPoint;
							RopeScript._instances.ChangeSegMent();
							GameManager.instance._strengthbar.fishStrength = true;
							mcurrentFishState = eFishState.eFishCatched;
							mstartpos = transform.position.x;
							if (GameManager.instance._currentObjectType == GameManager.eObjectType.eFishType)
							{
								splashActive();
								GameManager.instance._rodMoment._momentStart = true;
								GameManager.instance._rodMoment._timeDelay = Time.time;
	
							}
						}
						
					}
				}
			}
			
		}
		
		// Holding while the object is caught and the thread is still reels it in; making the
		// rigidbody kinematic stops physics from moving it while code sets its position.
		if (_check && GameManager.instance._currentObjectState == GameManager.eObjectCatchState.eObjectCatched && GameManager.instance._currentInputstate == GameManager.eInputState.enableState && rigidbody != null && Input.GetMouseButton(0) && !GameManager.instance._moveThread)
		{
			if (GameManager.instance._bFishCatchState && !monetimecheck)
			{
				
				mCurrentPos.x = transform.position.x;
				mFishMove = false;
				
				
				{
					if (!rigidbody.isKinematic)
					{
						rigidbody.isKinematic = true;
					}
					// If the hold starts before the object reaches _target, it takes one lerp step
					// and switches to vertical at once instead of waiting for the one-unit check.
					if (GameManager.instance._currentState == GameManager.eMoveState.moveHoriz)
					{
						
						transform.position = Vector3.Lerp(transform.position, _target.position, 2f * Time.deltaTime);
						GameManager.instance._currentState = GameManager.eMoveState.moveVertical;
						
						mdispoint = GameManager.instance._disPoint;
						RopeScript._instances.ChangeSegMent();
						GameManager.instance._strengthbar.fishStrength = true;
						mcurrentFishState = eFishState.eFishCatched;
						mstartpos = transform.position.x;
						if (GameManager.instance._currentObjectType == GameManager.eObjectType.eFishType)
						{
							splashActive();
							GameManager.instance._rodMoment._momentStart = true;
							GameManager.instance._rodMoment._timeDelay = Time.time;
	
						}
						
					
					}
					// Reels toward mdispoint at GameManager.mSpeed units per second.
					if (_check && GameManager.instance._currentState == GameManager.eMoveState.moveVertical && _currentdir != eMoveDir.vertical)
					{
						if (!mObjectType)
						{
							transform.position = Vector3.MoveTowards(transform.position, mdispoint.position, GameManager.instance.mSpeed * Time.deltaTime);
						}
						else
						{
							transform.position = Vector3.MoveTowards(transform.position, mdispoint.position, GameManager.instance.mSpeed * Time.deltaTime);
						}
						
						// Switches to the final climb when closer than mdistancesZ minus 0.7, e.g.
						// under 4.3 units when mdistancesZ is 5; z snaps to the parent's so the
						// climb runs in its plane, and the splash is removed.
						if (Vector3.Distance(transform.position, mdispoint.position) < mdistancesZ - 0.7f)
						{
							GameManager.instance._strengthbar.mfishCatched = false;
							GameManager.instance._strengthbar.mlength = 0;
							transform.position = new Vector3(transform.position.x, transform.position.y, mParrent.transform.position.z);
							_currentdir = eMoveDir.vertical;
							GameManager.instance._strengthbar._currentLineStatus = StrengthBar.eLineStatus.defaultSt;
						
							GameManager.instance._strengthbar._fishStrength = 0;
							mcurrentFishState = eFishState.eFishNotCached;
							
							DestroySplash();
						}
					}
					// Final climb toward the parent at mSpeed.
					if (_check && _currentdir == eMoveDir.vertical && !monetimecheck)
					{
	
						transform.position = Vector3.MoveTowards(transform.position, mParrent.transform.position, GameManager.instance.mSpeed * Time.deltaTime);
						
						if (ThreadHandler.instance != null)
						{
							// The fish model is activated once, and its inactive state is what
							// limits mfishdied and the obstacle FishDied call to a single frame.
							if (FishHandler._instances != null && !FishHandler._instances.mMyFishTransform.active)
							{
								FishHandler._instances.mMyFishTransform.active = true;
								mfishdied = true;
								if (!mObjectType && GameManager.instance._obsticalType)
								{
									GameManager.instance._strengthbar.FishDied();
								}
							}
							
							
							// The hook is reattached to this object and the thread set idle on
							// every frame of the climb.
							ThreadHandler.instance._HookClone.transform.parent = transform;
							ThreadHandler.instance._HookClone.transform.position = transform.position;
							GameManager.instance._moveUp = true;
							ObjectMoving._instances._currentUpstate = ObjectMoving.eMoveUpState.Upstate;
							ThreadHandler.instance._eThreadCurrentState = ThreadHandler._eThreadState.Idle;
							
						}
						// Within two units a non-obstacle fish is declared dead; monetimeFish
						// makes this happen once.
						if (Vector3.Distance(transform.position, mParrent.transform.position) < 2f && !monetimeFish && !mObjectType && !GameManager.instance._obsticalType)
						{
							GameManager.instance._strengthbar.FishDied();
							monetimeFish = true;
						}
						// Within one unit, the terminal block at the top of Update runs on the
						// next frame.
						if (Vector3.Distance(transform.position, mParrent.transform.position) < 1f)
						{
							monetimecheck = true;
						}
					}
				}
			}
		}
		
		// Holding before the catch delay fires reels in early: the empty hook is pulled back and
		// the round ends as not caught.
		if (!mfishCatched&&GameManager.instance._currentInputstate == GameManager.eInputState.enableState && rigidbody != null && Input.GetMouseButton(0) && !GameManager.instance._moveThread)
		{
			
			if (GameManager.instance._bFishCatchState)
			{
			
				
				mHoldFrames = mHoldFrames + 1;

				if (!rigidbody.isKinematic)
				{
					rigidbody.isKinematic = true;
				}
			
				if (GameManager.instance._currentState == GameManager.eMoveState.moveHoriz)
				{
					
					transform.position = Vector3.Lerp(transform.position, _target.position, 2f * Time.deltaTime);
					// Uses 0.8 rather than the caught path's one unit, and the vertical state set
					// here is seen by the next check in the same frame.
					if (_check && Vector3.Distance(transform.position, _target.position) < 0.8f && GameManager.instance._currentObjectState != GameManager.eObjectCatchState.eObjectCatched)
					{
					
						GameManager.instance._currentState = GameManager.eMoveState.moveVertical;
					
						mdispoint = GameManager.instance._disPoint;
						RopeScript._instances.ChangeSegMent();
					
					}
				}
				
				// Reaching vertical without a catch reports FishNotCaught, destroys the rope,
				// restarts the game loop through EventManager and disables this component.
				if (_check && GameManager.instance._currentState == GameManager.eMoveState.moveVertical && _currentdir != eMoveDir.vertical && GameManager.instance._currentObjectState != GameManager.eObjectCatchState.eObjectCatched)
				{
					GameManager.instance._strengthbar._fishStrength = 0;
					if (RopeScript._instances != null)
					{
						GameManager.instance.FishNotCaught();
						GameManager.instance._currentInputstate = GameManager.eInputState.disablestate;
						RopeScript._instances.Destroy();
						
						EventManager.GameStartTrigger();
					
					}
					this.enabled = false;
						
						
				}
				// In vertical direction the object climbs to the parent at 3 units per second and
				// ends the round once within 0.1.
				if (_check && _currentdir == eMoveDir.vertical)
				{
					transform.position = Vector3.MoveTowards(transform.position, mParrent.transform.position, 3f * Time.deltaTime);
					if (Vector3.Distance(transform.position, mParrent.transform.position) < 0.1f)
					{
						if (RopeScript._instances != null)
						{
							GameManager.instance._currentInputstate = GameManager.eInputState.disablestate;
							RopeScript._instances.Destroy();
							
							EventManager.GameStartTrigger();
						
						}
						this.enabled = false;
					}
				}
				
			}
		}
	}
	/// <summary>
	/// Enables input and the reel 0.3 seconds after Start.
	/// </summary>
	IEnumerator movestart()
	{
		yield return new WaitForSeconds(0.3f);
		GameManager.instance._currentInputstate = GameManager.eInputState.enableState;
		StickHandler.instance.EnableReel();
	}
	/// <summary>
	/// Makes the rigidbody kinematic after one second.
	/// </summary>
	IEnumerator movestart1()
	{
		yield return new WaitForSeconds(1f);
		rigidbody.isKinematic = true;
	}
	/// <summary>
	/// After 0.1 seconds the hooked instance enables the rope and subscribes to pause and resume;
	/// the rigidbody turns kinematic 0.8 seconds later, so physics moves the object for about 0.9
	/// seconds in total.
	/// </summary>
	IEnumerator rigidbodyDisable()
	{
		yield return new WaitForSeconds(0.1f);
		if (_check)
		{
			RopeScript._instances.EnableRope();
			EventManager.Pause += new EventManager.GameEvent(Paused);
			EventManager.Resume += new EventManager.GameEvent(Resumes);
		}
		yield return new WaitForSeconds(0.8f);
		rigidbody.isKinematic = true;
	}
	IEnumerator rigidbodyDisable1()
	{
		yield return new WaitForSeconds(1f);
		rigidbody.isKinematic = true;
	}
	
	/// <summary>
	/// Disabling the component stops Update while paused; the time is saved for Resumes.
	/// </summary>
	public void Paused()
	{
		PausedTime = Time.time;
		this.enabled = false;
	}
	/// <summary>
	/// Turns the saved time into the pause length and shifts the catch-delay start by it, e.g.
	/// paused at 11 and resumed at 13 adds 2. Coroutines keep running meanwhile, since disabling a
	/// MonoBehaviour doesn't stop them.
	/// </summary>
	public void Resumes()
	{
		PausedTime = Time.time - PausedTime;
		fishCatchedTime = fishCatchedTime + PausedTime;
		this.enabled = true;
	}
	/// <summary>
	/// Removing a freshly built delegate works because C# delegates compare equal by target and
	/// method.
	/// </summary>
	public void Destroy()
	{
		EventManager.Pause -= new EventManager.GameEvent(Paused);
		EventManager.Resume -= new EventManager.GameEvent(Resumes);
	}
	
	enum eFishState
	{
		eFishNotCached,
		eFishCatched,
	}
	int mcounter;
	float mintialPosZ;
	float mdistancesZ;
	Vector3 mMoveDir;
	
	Vector3 mstoreIntialPos;
	enum eCheck
	{
		none,
		died,
	}
	
	eCheck _currentFishStatus;

	public enum eMoveDirAfterFishDied
	{
		none,
		eUp,
		eDown,
	}

	eMoveDirAfterFishDied mfishDirection;
	Vector3 lastMousePosition;
	bool mfishdied;
	public void splashActive()
	{
		_splash.transform.renderer.enabled = true;
	}
	/// <summary>
	/// Destroys the splash only if it was shown, which happens only for fish; otherwise it stays
	/// where Start put it.
	/// </summary>
	public void DestroySplash()
	{
		if (_splash.transform.renderer.enabled)
		{
			UnityEngine.GameObject.Destroy(_splash);
		}
	}
	Vector3 mlastmousePos;
	bool monetimeFish;
	bool monetimecheck = false;
}
