/*
 * Runs a single cast. vel launches this object as a physics projectile toward the depth of
 * _finalpos, sets fish speed, shake speed and line limit for the current environment and distance
 * band, and asks CurrentTargetSelection to spawn a target by index. FixedUpdate waits for the
 * object to drop below the water height while its body is still simulated, then freezes it, spawns
 * splash effects, plays a sound and removes the thrown rod object. The Wait coroutine then spawns
 * a fresh rope, parks this object and deactivates it. Pause and Resume, hooked to EventManager,
 * freeze and restore the flight through the velocity saved in vel1, and the mtarget flag tells
 * them whether a flight is under way.
 */
using UnityEngine;
using System.Collections;
public class Inputcontroll : MonoBehaviour 
{
	/// <summary>
	/// Static handle assigned in Start; a second instance would overwrite it.
	/// </summary>
	public static Inputcontroll instances;
	public Transform _staticThread;
	public Transform _point;
	public Transform _firstLine;
		
	public GameObject _first;
	public Transform _finalpos;
	public GameObject _target;
	public GameObject _rope;
	public GameObject _parrent;
	public Transform _t1;
	/// <summary>
	/// Wait clones _ropegen[0] after each splash, so the array needs at least one entry.
	/// </summary>
	public GameObject[] _ropegen;
	/// <summary>
	/// vel reads slots 0 to 4 of this array and the same slots of the two speed arrays, so all
	/// three need at least five entries.
	/// </summary>
	public float[] _ropemaxLimit;
	public float _currentMaxLimit;
	
	public float[] _envBaseFishSpeed;
	public float _currentFishSpeed;
	
	public float[] _envBaseFishShakeSpeed;
	public float _currentFishShakeSpeed;
	
	public GameObject _splashWater;
	public GameObject _waterSplashAfterFishCatching;
	
	/// <summary>
	/// Velocity captured by Pause while a cast is in flight and given back by Resume.
	/// </summary>
	Vector3 vel1;
	/// <summary>
	/// True while no cast is in flight. vel clears it at launch and FixedUpdate sets it again at
	/// splashdown, and Resume uses it to decide whether to wake the rigidbody.
	/// </summary>
	private bool mtarget = true;
	GameObject o1;
	public Transform Projectile;
	private Transform myTransform;
	private bool movestart;
	public GameObject _rodthrow;
	/// <summary>
	/// Rod-throw instance created by vel and destroyed at splashdown.
	/// </summary>
	GameObject mobject;
	public Vector3  targetPoint;
	public Transform _rod;
	public Transform _objectTraget;
	public Transform _targetObject;
	private bool mMove;
	int i1 = 13;
    void Start()
    {


        instances = this;
		// Subscribed here and removed in OnDestroy, so the static events never call a destroyed
		// component.
		EventManager.Pause += Pause;
		EventManager.Resume += Resume;
		myTransform = transform;
		
		
     
    }

    /// <summary>
    /// Detects splashdown in the physics step, where the rigidbody moves.
    /// </summary>
    void FixedUpdate()
	
    {
		// The kinematic check makes this run once per cast. The block sets isKinematic straight
		// away, so later steps below the surface skip it until vel launches again.
		if(transform.position.y<-6.76623f &&  !rigidbody.isKinematic)
		{
			// Undoes the 1.5 time scale that vel set for the flight.
			Time.timeScale = 1;
			
			// Re-enables the Pause button that vel disabled, so the button is usable again once
			// the flight has ended.
			GameObject.Find("Pause").GetComponent<GUIItemButton>().setDisabled(false);
			rigidbody.isKinematic = true;
			Vector3 pos = new Vector3(-1.84f,-5.193105f,31f);
			// The first splash is shifted 1.3 along x and pinned to a fixed surface height; the
			// second appears where the object hit.
			Instantiate(_splashWater,new Vector3(transform.position.x-1.3f,-3.519659f,transform.position.z),_splashWater.transform.rotation);
			Instantiate(_waterSplashAfterFishCatching,transform.position,_waterSplashAfterFishCatching.transform.rotation);
			mtarget = true;
			// Sends this object and _objectTraget to the start point before Wait moves the object
			// again to its parked position.
			ResetObjectPos();
    		
    		SoundControll._instances.PlaySfx(1);
			Destroy(mobject);
			// Finishes the reset one frame later.
			StartCoroutine(Wait());
			
		}
		

		
		
		
		
    }
	
	/// <summary>
	/// Launches a cast. It expects the GameManager, strength bar and CurrentTargetSelection
	/// instances to exist, a GameObject named Pause with a GUIItemButton, and mCurrentDis already
	/// set for this throw.
	/// </summary>
	public void vel ()
	{
        // Speeds the game up for the flight; FixedUpdate restores 1 at splashdown.
        Time.timeScale = 1.5f;
        
        targetPoint = new Vector3(transform.position.x, transform.position.y,_finalpos.position.z );
		// The rod-throw instance sits at the origin of _parrent and is kept in mobject so that
		// splashdown can destroy it.
		mobject = Instantiate(_rodthrow) as GameObject;
		mobject.transform.parent = _parrent.transform;
		mobject.transform.localPosition = Vector3.zero;
		// Marks a cast in flight, so Resume wakes the body if a pause interrupts it.
		mtarget = false;
		GameManager.instance._strengthbar.Reset();
		GameObject.Find("Pause").GetComponent<GUIItemButton>().setDisabled(true);
		targetPoint = new Vector3(transform.position.x, transform.position.y,_finalpos.position.z );
		// ProjectileVelocity gives the speed for a goal at this object's own x and y but at the z
		// of _finalpos, with 50 passed as the last argument.
		float speed = ProjectileVelocity.projectile_speed(new Vector3(transform.position.x,transform.position.y,_finalpos.position.z),transform,50);
		// The body must be simulated before its velocity is set. It stays that way until
		// FixedUpdate or Pause makes it kinematic.
		transform.rigidbody.isKinematic = false;
		
		// The throw follows the object's own forward direction, so its rotation sets the direction
		// of the cast.
		transform.rigidbody.velocity = transform.forward.normalized*speed;
		
		// Clamps the throw distance into one of five bands and picks settings by band and
		// environment. Values under 15 are stored as 15.5 like the next band but use their own
		// target indices.
		if(GameManager.instance.mCurrentDis<15)
		{
			GameManager.instance.mCurrentDis = 15.5f;
			// The environment picks the slot in the three parameter arrays. Pond, eNile, eamazon
			// and egreatBarrierReef use 0, lake uses 1, deepsea 2, river 3, and See and wooden 4.
			// The CreateObject argument picks the target to spawn.
			switch(GameManager.instance._eCurrentEnviroment)
			{
				
			case GameManager._eEnvriromentType.river:
				_currentFishSpeed = _envBaseFishSpeed[3];
				_currentMaxLimit = _ropemaxLimit[3];
				_currentFishShakeSpeed = _envBaseFishShakeSpeed[3];
				// Example: river with a distance of 12 is stored as 15.5, takes slot 3 of each
				// array and spawns target 5.
				CurrentTargetSelection._instances.CreateObject(5);
				
				break;
			case GameManager._eEnvriromentType.lake:
				
				_currentFishSpeed = _envBaseFishSpeed[1];
				_currentMaxLimit = _ropemaxLimit[1];
				_currentFishShakeSpeed = _envBaseFishShakeSpeed[1];
				CurrentTargetSelection._instances.CreateObject(9);
				break;
			case GameManager._eEnvriromentType.deepsea:
				
				_currentFishSpeed = _envBaseFishSpeed[2];
				_currentMaxLimit = _ropemaxLimit[2];
				_currentFishShakeSpeed = _envBaseFishShakeSpeed[2];
				CurrentTargetSelection._instances.CreateObject(14);
				break;
				
			case GameManager._eEnvriromentType.Pond:
			
				
				_currentMaxLimit = _ropemaxLimit[0];
				_currentFishSpeed = _envBaseFishSpeed[0];
				_currentFishShakeSpeed = _envBaseFishShakeSpeed[0];
				CurrentTargetSelection._instances.CreateObject(0);
				break; 
				
			case GameManager._eEnvriromentType.See:
				
				
				_currentFishSpeed = _envBaseFishSpeed[4];
				_currentMaxLimit = _ropemaxLimit[4];
				_currentFishShakeSpeed = _envBaseFishShakeSpeed[4];
				CurrentTargetSelection._instances.CreateObject(9);
				break;

			case GameManager._eEnvriromentType.wooden:
				
				
				_currentFishSpeed = _envBaseFishSpeed[4];
				_currentMaxLimit = _ropemaxLimit[4];
				_currentFishShakeSpeed = _envBaseFishShakeSpeed[4];
				CurrentTargetSelection._instances.CreateObject(19);
				break;
				
				
				case GameManager._eEnvriromentType.eNile:
					
					_currentMaxLimit = _ropemaxLimit[0];
					_currentFishSpeed = _envBaseFishSpeed[0];
					_currentFishShakeSpeed = _envBaseFishShakeSpeed[0];
					CurrentTargetSelection._instances.CreateObject(0);
					break; 
					
					
					
				case GameManager._eEnvriromentType.eamazon:
					
					_currentMaxLimit = _ropemaxLimit[0];
					_currentFishSpeed = _envBaseFishSpeed[0];
					_currentFishShakeSpeed = _envBaseFishShakeSpeed[0];
					CurrentTargetSelection._instances.CreateObject(0);
					break;
					
	
					
				case GameManager._eEnvriromentType.egreatBarrierReef:
					
					_currentMaxLimit = _ropemaxLimit[0];
					_currentFishSpeed = _envBaseFishSpeed[0];
					_currentFishShakeSpeed = _envBaseFishShakeSpeed[0];
					CurrentTargetSelection._instances.CreateObject(0);
					break;
			}
			
			
		}
		else if(GameManager.instance.mCurrentDis>=15 && GameManager.instance.mCurrentDis < 16 )
		{
			GameManager.instance.mCurrentDis = 15.5f;
			switch(GameManager.instance._eCurrentEnviroment)
			{
				
			case GameManager._eEnvriromentType.river:
				_currentFishSpeed = _envBaseFishSpeed[3];
				_currentMaxLimit = _ropemaxLimit[3];
				_currentFishShakeSpeed = _envBaseFishShakeSpeed[3];
				
				CurrentTargetSelection._instances.CreateObject(6);
				break;
			case GameManager._eEnvriromentType.lake:
				
				_currentFishSpeed = _envBaseFishSpeed[1];
				_currentMaxLimit = _ropemaxLimit[1];
				_currentFishShakeSpeed = _envBaseFishShakeSpeed[1];
				CurrentTargetSelection._instances.CreateObject(10);
				break;
			case GameManager._eEnvriromentType.deepsea:
				
				_currentFishSpeed = _envBaseFishSpeed[2];
				_currentMaxLimit = _ropemaxLimit[2];
				_currentFishShakeSpeed = _envBaseFishShakeSpeed[2];
				CurrentTargetSelection._instances.CreateObject(15);
				break;
				
			case GameManager._eEnvriromentType.Pond:
				
				
				_currentMaxLimit = _ropemaxLimit[0];
				_currentFishSpeed = _envBaseFishSpeed[0];
				_currentFishShakeSpeed = _envBaseFishShakeSpeed[0];
				CurrentTargetSelection._instances.CreateObject(1);
				break; 
				
			case GameManager._eEnvriromentType.See:
				
				
				_currentFishSpeed = _envBaseFishSpeed[4];
				_currentMaxLimit = _ropemaxLimit[4];
				_currentFishShakeSpeed = _envBaseFishShakeSpeed[4];
				
				CurrentTargetSelection._instances.CreateObject(15);
				break;
			case GameManager._eEnvriromentType.wooden:
				
				
				_currentFishSpeed = _envBaseFishSpeed[4];
				_currentMaxLimit = _ropemaxLimit[4];
				_currentFishShakeSpeed = _envBaseFishShakeSpeed[4];
				CurrentTargetSelection._instances.CreateObject(15);
				break;
				
				
				case GameManager._eEnvriromentType.eNile:
					
					_currentMaxLimit = _ropemaxLimit[0];
					_currentFishSpeed = _envBaseFishSpeed[0];
					_currentFishShakeSpeed = _envBaseFishShakeSpeed[0];
					CurrentTargetSelection._instances.CreateObject(1);
					break; 
					
					
					case GameManager._eEnvriromentType.eamazon:
					
					_currentMaxLimit = _ropemaxLimit[0];
					_currentFishSpeed = _envBaseFishSpeed[0];
					_currentFishShakeSpeed = _envBaseFishShakeSpeed[0];
					CurrentTargetSelection._instances.CreateObject(1);
					break;
					
	
					case GameManager._eEnvriromentType.egreatBarrierReef:
					
					_currentMaxLimit = _ropemaxLimit[0];
					_currentFishSpeed = _envBaseFishSpeed[0];
					_currentFishShakeSpeed = _envBaseFishShakeSpeed[0];
					CurrentTargetSelection._instances.CreateObject(1);
					break;
			}
		}
		else if(GameManager.instance.mCurrentDis>=16 && GameManager.instance.mCurrentDis < 17 )
		{
			// Example: lake at 16.4 is stored as 16, takes slot 1 and spawns target 11.
			GameManager.instance.mCurrentDis = 16f;
			switch(GameManager.instance._eCurrentEnviroment)
			{
				
			case GameManager._eEnvriromentType.river:
				_currentFishSpeed = _envBaseFishSpeed[3];
				_currentMaxLimit = _ropemaxLimit[3];
				_currentFishShakeSpeed = _envBaseFishShakeSpeed[3];
				CurrentTargetSelection._instances.CreateObject(7);
				break;
			case GameManager._eEnvriromentType.lake:
				
				_currentFishSpeed = _envBaseFishSpeed[1];
				_currentMaxLimit = _ropemaxLimit[1];
				_currentFishShakeSpeed = _envBaseFishShakeSpeed[1];
				CurrentTargetSelection._instances.CreateObject(11);
				break;
			case GameManager._eEnvriromentType.deepsea:
				
				_currentFishSpeed = _envBaseFishSpeed[2];
				_currentMaxLimit = _ropemaxLimit[2];
				_currentFishShakeSpeed = _envBaseFishShakeSpeed[2];
				CurrentTargetSelection._instances.CreateObject(16);
				break;
				
			case GameManager._eEnvriromentType.Pond:
				
				
				_currentMaxLimit = _ropemaxLimit[0];
				_currentFishSpeed = _envBaseFishSpeed[0];
				_currentFishShakeSpeed = _envBaseFishShakeSpeed[0];
				CurrentTargetSelection._instances.CreateObject(1);
				break; 
				
			case GameManager._eEnvriromentType.See:
				
				
				_currentFishSpeed = _envBaseFishSpeed[4];
				_currentMaxLimit = _ropemaxLimit[4];
				_currentFishShakeSpeed = _envBaseFishShakeSpeed[4];
				CurrentTargetSelection._instances.CreateObject(16);
				break; 
			case GameManager._eEnvriromentType.wooden:
				
				
				_currentFishSpeed = _envBaseFishSpeed[4];
				_currentMaxLimit = _ropemaxLimit[4];
				_currentFishShakeSpeed = _envBaseFishShakeSpeed[4];
				CurrentTargetSelection._instances.CreateObject(16);
				break; 
				
				
				case GameManager._eEnvriromentType.eNile:
					
					_currentMaxLimit = _ropemaxLimit[0];
					_currentFishSpeed = _envBaseFishSpeed[0];
					_currentFishShakeSpeed = _envBaseFishShakeSpeed[0];
					CurrentTargetSelection._instances.CreateObject(1);
					break; 
					
					
					case GameManager._eEnvriromentType.eamazon:
					
					_currentMaxLimit = _ropemaxLimit[0];
					_currentFishSpeed = _envBaseFishSpeed[0];
					_currentFishShakeSpeed = _envBaseFishShakeSpeed[0];
					CurrentTargetSelection._instances.CreateObject(1);
					break;
					
	
					
					case GameManager._eEnvriromentType.egreatBarrierReef:
					
					_currentMaxLimit = _ropemaxLimit[0];
					_currentFishSpeed = _envBaseFishSpeed[0];
					_currentFishShakeSpeed = _envBaseFishShakeSpeed[0];
					CurrentTargetSelection._instances.CreateObject(1);
					break;
			}
		}
		else if(GameManager.instance.mCurrentDis>=17 && GameManager.instance.mCurrentDis < 18.5 )
		{
			// Distances from 17 up to just under 18.5 are stored as 17.1.
			GameManager.instance.mCurrentDis = 17.1f;
			switch(GameManager.instance._eCurrentEnviroment)
			{
				
			case GameManager._eEnvriromentType.river:
				_currentFishSpeed = _envBaseFishSpeed[3];
				_currentMaxLimit = _ropemaxLimit[3];
				_currentFishShakeSpeed = _envBaseFishShakeSpeed[3];
				CurrentTargetSelection._instances.CreateObject(8);
				break;
			case GameManager._eEnvriromentType.lake:
				
				_currentFishSpeed = _envBaseFishSpeed[1];
				_currentMaxLimit = _ropemaxLimit[1];
				_currentFishShakeSpeed = _envBaseFishShakeSpeed[1];
				CurrentTargetSelection._instances.CreateObject(12);
				break;
			case GameManager._eEnvriromentType.deepsea:
				
				_currentFishSpeed = _envBaseFishSpeed[2];
				_currentMaxLimit = _ropemaxLimit[2];
				_currentFishShakeSpeed = _envBaseFishShakeSpeed[2];
				CurrentTargetSelection._instances.CreateObject(17);
				break;
				
			case GameManager._eEnvriromentType.Pond:
				
				
				_currentMaxLimit = _ropemaxLimit[0];
				_currentFishSpeed = _envBaseFishSpeed[0];
				_currentFishShakeSpeed = _envBaseFishShakeSpeed[0];
				CurrentTargetSelection._instances.CreateObject(3);
				break; 
				
			case GameManager._eEnvriromentType.See:
				
				
				_currentFishSpeed = _envBaseFishSpeed[4];
				_currentMaxLimit = _ropemaxLimit[4];
				_currentFishShakeSpeed = _envBaseFishShakeSpeed[4];
				CurrentTargetSelection._instances.CreateObject(17);
				break;
			case GameManager._eEnvriromentType.wooden:
				
				
				_currentFishSpeed = _envBaseFishSpeed[4];
				_currentMaxLimit = _ropemaxLimit[4];
				_currentFishShakeSpeed = _envBaseFishShakeSpeed[4];
				CurrentTargetSelection._instances.CreateObject(17);
				break;
				
				
				case GameManager._eEnvriromentType.eNile:
					
					_currentMaxLimit = _ropemaxLimit[0];
					_currentFishSpeed = _envBaseFishSpeed[0];
					_currentFishShakeSpeed = _envBaseFishShakeSpeed[0];
					CurrentTargetSelection._instances.CreateObject(3);
					break; 
					
					
					case GameManager._eEnvriromentType.eamazon:
					
					_currentMaxLimit = _ropemaxLimit[0];
					_currentFishSpeed = _envBaseFishSpeed[0];
					_currentFishShakeSpeed = _envBaseFishShakeSpeed[0];
					CurrentTargetSelection._instances.CreateObject(3);
					break;
					
					
					case GameManager._eEnvriromentType.egreatBarrierReef:
					
					_currentMaxLimit = _ropemaxLimit[0];
					_currentFishSpeed = _envBaseFishSpeed[0];
					_currentFishShakeSpeed = _envBaseFishShakeSpeed[0];
					CurrentTargetSelection._instances.CreateObject(3);
					break;
			}
		}
		
		
		// This is a separate if, not part of the chain above. The chain only stores values of 17.1
		// or less, so this fires only when the original distance was above 18.5, which is then
		// stored as 18.
		if(GameManager.instance.mCurrentDis >18.5f)
		{
			GameManager.instance.mCurrentDis = 18f;
			switch(GameManager.instance._eCurrentEnviroment)
			{
				
			case GameManager._eEnvriromentType.river:
				_currentFishSpeed = _envBaseFishSpeed[3];
				_currentMaxLimit = _ropemaxLimit[3];
				_currentFishShakeSpeed = _envBaseFishShakeSpeed[3];
				CurrentTargetSelection._instances.CreateObject(8);
				break;
			case GameManager._eEnvriromentType.lake:
				
				_currentFishSpeed = _envBaseFishSpeed[1];
				_currentMaxLimit = _ropemaxLimit[1];
				_currentFishShakeSpeed = _envBaseFishShakeSpeed[1];
				CurrentTargetSelection._instances.CreateObject(13);
				break;
			case GameManager._eEnvriromentType.deepsea:
				
				_currentFishSpeed = _envBaseFishSpeed[2];
				_currentMaxLimit = _ropemaxLimit[2];
				_currentFishShakeSpeed = _envBaseFishShakeSpeed[2];
				CurrentTargetSelection._instances.CreateObject(18);
				break;
				
			case GameManager._eEnvriromentType.Pond:
				
				
				_currentMaxLimit = _ropemaxLimit[0];
				_currentFishSpeed = _envBaseFishSpeed[0];
				_currentFishShakeSpeed = _envBaseFishShakeSpeed[0];
				CurrentTargetSelection._instances.CreateObject(4);
				break; 
				
			case GameManager._eEnvriromentType.See:
				
				
				_currentFishSpeed = _envBaseFishSpeed[4];
				_currentMaxLimit = _ropemaxLimit[4];
				_currentFishShakeSpeed = _envBaseFishShakeSpeed[4];
				CurrentTargetSelection._instances.CreateObject(18);
				break; 
			case GameManager._eEnvriromentType.wooden:
				
				
				_currentFishSpeed = _envBaseFishSpeed[4];
				_currentMaxLimit = _ropemaxLimit[4];
				_currentFishShakeSpeed = _envBaseFishShakeSpeed[4];
				CurrentTargetSelection._instances.CreateObject(19);
				break; 
				
				
				case GameManager._eEnvriromentType.eNile:
					
					_currentMaxLimit = _ropemaxLimit[0];
					_currentFishSpeed = _envBaseFishSpeed[0];
					_currentFishShakeSpeed = _envBaseFishShakeSpeed[0];
					CurrentTargetSelection._instances.CreateObject(4);
					break; 
					
					
					case GameManager._eEnvriromentType.eamazon:
					
					_currentMaxLimit = _ropemaxLimit[0];
					_currentFishSpeed = _envBaseFishSpeed[0];
					_currentFishShakeSpeed = _envBaseFishShakeSpeed[0];
					CurrentTargetSelection._instances.CreateObject(4);
					break;
					
					
					case GameManager._eEnvriromentType.egreatBarrierReef:
					
					_currentMaxLimit = _ropemaxLimit[0];
					_currentFishSpeed = _envBaseFishSpeed[0];
					_currentFishShakeSpeed = _envBaseFishShakeSpeed[0];
					CurrentTargetSelection._instances.CreateObject(4);
					break;
			}
		}
		
		
		
	}
	
	
	
	/// <summary>
	/// Completes the splash reset once the current frame has ended.
	/// </summary>
	IEnumerator Wait()
	{
		yield return new WaitForEndOfFrame();
		// Fresh rope from the first prefab, placed under _parrent at the local position of _t1 and
		// switched on.
		GameObject newRope = Instantiate(_ropegen[0]) as GameObject;
			newRope.transform.parent = _parrent.transform;
			newRope.transform.localPosition = _t1.localPosition;
			newRope.transform.active = true;
			// Parks this object at a fixed point and deactivates it. While it is inactive
			// FixedUpdate does not run, so no splash checks happen until it is active again.
			gameObject.transform.position = new Vector3(-1.667178f,-1.711778f,17.67678f);
			gameObject.transform.active = false;
			// Example is optional here; its Dis and Dest calls are skipped when no instance
			// exists.
			if(Example._instance != null)
			{
				Example._instance.Dis();	
				Example._instance.Dest();
			}
		
	}
	
	
	 	/// <summary>
	 	/// Pairs with Pause: vel1 holds a real value only if Pause ran while the body was
	 	/// simulated.
	 	/// </summary>
	 	public void Resume()
        {
            
             // Only a cast in flight gets its physics and velocity back; between casts the body
             // stays kinematic.
             if(!mtarget)
				{
					rigidbody.isKinematic = false;
					rigidbody.velocity = vel1;
				}
			this.enabled = true;
        }
        
         /// <summary>
         /// Freezes a flight by saving its velocity and making the body kinematic, then disables
         /// the component so FixedUpdate stops.
         /// </summary>
         public void Pause()
        {
			// Skipped when the body is already kinematic, so a repeated Pause keeps the velocity
			// saved by the first one.
			if(!rigidbody.isKinematic)
			{
				vel1 = rigidbody.velocity;
				rigidbody.isKinematic = true;
			}
			
  
			this.enabled = false;
        }
        
        void OnDestroy()
        {
            EventManager.Pause -= Pause;
            EventManager.Resume -= Resume;
        }
        
        /// <summary>
        /// Only re-enables the component; unlike ResetObjectPos it moves nothing.
        /// </summary>
        public void Reset()
        {
            
            this.enabled = true;
        }
        
        /// <summary>
        /// Both this object and _objectTraget go to the same fixed start point.
        /// </summary>
        public void ResetObjectPos()
        {
        	transform.position =new Vector3(-1.84f,2.906912f,-0.7861195f);
        	_objectTraget.position = new  Vector3(-1.84f,2.906912f,-0.7861195f);
        }
       
	
}
