/*
 * Coordinates one fishing round from start to result screen. Awake publishes the static instance
 * and subscribes to EventManager's start, game-over, home, pause and resume events; each handler
 * builds or tears down the round's spawned bars, thread, sub-screen and preview objects. The value
 * of _eCurrentEnviroment decides which environment object is shown, the water tint, and the index
 * passed to Fish.FishCreation. During a catch, Update scales the strength bar from _LineDistence,
 * while LineBarHandler (called from outside with 0 or 1) fills or drains the line-tension bar and
 * ends the round when it reaches the cap. On game over, the hooked object's FishHandler data is
 * copied into the store fields and a matching prefab is instantiated for the result screen.
 */
using UnityEngine;
using System.Collections;

public class GameManager : MonoBehaviour 
{
	/// <summary>
	/// Material whose "_TopColor" is written in Awake, in every branch of SetEnviroment and in
	/// SetWaterDefaultColor. Every renderer sharing this material shows the change.
	/// </summary>
	public Material _WaterMaterial ;
	/// <summary>
	/// Read by SetEnviroment at indices 0 through 8, so it needs at least nine entries. The index
	/// used for each environment is set per case, not by enum order.
	/// </summary>
	public Color[] _WaterColor;
	public Color _WaterDefaultColor;
	
	#region Varibale Declaration
	
	public int RateCounter = 0;
	public float _PowerBarWidth = 154f;
	public float _PowerBarSpeed = 25f;
	public float mSpeed;

	public int[] _iEnviromentUnlockCost; //Needed
	public GameObject[] _ParticalsArray;

	public GameObject _GuiReelSubScreen;
	/// <summary>
	/// Instance of _GuiReelSubScreen, created in GameStart and ResetCondition. While it is
	/// non-null, DestroySubScreen will close the sub-screen manager it finds in the scene.
	/// </summary>
	private GameObject mSubscreenReference;

	public ScreenManager _screenmanagervar;

	//Global varible Declaration
	public GameObject[] _Enviroment ;
	public GameObject _FishGameObject;
	public GameObject _Water;
	public GameObject _Stick;
	public GameObject _Reel;

	//References
	public GameObject _ThreadObject;
	/// <summary>
	/// Spawned thread object. While non-null, GenerateThread neither spawns a second thread nor
	/// creates another fish, so only one of each exists per round until DestroyGenerateThread runs.
	/// </summary>
	private GameObject mThreadReference;

	/// <summary>
	/// Set in Awake, so it points at the last GameManager to wake. GenerateFishStrenghtBar reads
	/// _LineDistence through it.
	/// </summary>
	public static GameManager instance;
	public GameObject _PowerBar;
	/// <summary>
	/// Holds at most one power bar. PowerBarActivation only instantiates when this is null.
	/// </summary>
	private GameObject mPowerProgressBarRef;
	public GameObject _PowerBarFrontBar;
	public bool _Increasing = true;
	private float thePower;
	
	/// <summary>
	/// Tension cap for mfLineBarPower. Reaching it in LineBarHandler snaps the line and triggers
	/// game over.
	/// </summary>
	private float mfLineBarPowerMax = 100f;
	private float mfStraightDecrementvar = 1f;
	
	/// <summary>
	/// Value of _LineDistence captured when the strength bar is created. It is the full-scale
	/// reference for the bar's fill ratio.
	/// </summary>
	private float mfMaxLenght = 0f;
	public bool movestart=false ;
	public bool _IsTreasureObject = false;
	
	//Game State Variable
	public enum _GameState
	{
		Idle,
		Running,
		Pause,
		Resume
	}
	/// <summary>
	/// Set to Running by GameStart and GameResume, and to Pause by GamePause.
	/// </summary>
	public _GameState _CurrentameState= _GameState.Idle ;
	
	/// <summary>
	/// Zeroed by GameOver and Home. StrenghtBarHandler divides it by mfMaxLenght for the bar's fill
	/// and destroys the bar once it reaches zero or below.
	/// </summary>
	public float _LineDistence;
	
	public float _StraightLineDistence;
	
	
	//Enviroment State Handle
	public enum _eEnvriromentType
	{ 
		See,
		lake,
		Pond,
		river,
		wooden,
		deepsea,
		eamazon,
		eNile,
		egreatBarrierReef
	}
	/// <summary>
	/// Chooses the shown _Enviroment slot, the _WaterColor index and the FishCreation index, and
	/// these three do not always match. For example, See shows slot 0 but uses colour 2 and fish
	/// index 2, while Pond shows slot 2 with colour 0 and fish index 0.
	/// </summary>
	public _eEnvriromentType _eCurrentEnviroment;
	
	//For Strength Bar
	public GameObject _FishStrenghtBar;
	public GameObject _FishLineBar;
	
	public GameObject _FishStrenghtBarReferences;
	public GameObject _FishLineBarReferences;
	
	/// <summary>
	/// Update runs StrenghtBarHandler only while both this and mStrenghBarActivate are true.
	/// GameStart, GameOver and ResetCondition clear it.
	/// </summary>
	public bool _bFishCatchState = false;
	
	/// <summary>
	/// Set by GenerateFishStrenghtBar and cleared by DestroyStrainghtBar. Clearing it stops Update
	/// from touching an anchor that has been destroyed.
	/// </summary>
	private bool mStrenghBarActivate ;
	private GameObject mStrenghtBarAncorPoint;
	private GameObject mLineBarAncorPoint;
	
	public float _fScaleDecrementValue;
	
	//For Game Over screen Value Storage
	public string _StoreCatagory;
	/// <summary>
	/// Filled by GameOverCondition from the hooked FishHandler for the result screens.
	/// </summary>
	public string _StoreFishName;
	/// <summary>
	/// Besides being shown on the result screen, this weight scales how fast LineBarHandler changes
	/// the tension.
	/// </summary>
	public float _StoreFishWeight ;
	public float _StoredMAxFishWeight ;
	
	//To Load Back The Screen
	public string _LoadBackScreen;
	
	public ScreenManager _PopUpSubScreen;
	
	private float mfProressLenghtFactor;
	
	public float mfLocalStorevar = 0f;
	
	
	//For Shoing Catched Objects
	public GameObject[] _ShowFishObject;
	public GameObject[] _ShowObsticles;
	public GameObject _ReferenceObject ;
	public Material _mReelMat ;
	
	/// <summary>
	/// Category copied from the hooked FishHandler. It selects the preview prefab in
	/// ShowCatchingFish or ShowCatchingObsticles.
	/// </summary>
	public FishHandler._eObjectCatagory _TempObjectCatagory;
	
	/// <summary>
	/// Accumulated line tension, kept between 0 and mfLineBarPowerMax. GameStart and ResetCondition
	/// reset it to 0.
	/// </summary>
	private float mfLineBarPower = 0f;
	
	/// <summary>
	/// Indexed by the same number used as the suffix of the "ReelObjectState" PlayerPrefs keys in
	/// ReelTextureAssignMent.
	/// </summary>
	public Texture[] _ReelTextures;
	/// <summary>
	/// Indexed by the same number used as the suffix of the "RodObjectState" PlayerPrefs keys in
	/// RodTextureAssignMent.
	/// </summary>
	public Texture[] _RodTextures;
	
	public float mCurrentDis=0f;
	public Transform _throwPoint;
	public  Transform _throwPointPos;
	public  Transform[] _flowPstion;
	public  Transform[] _resetPoint;
	public Transform _target;
	public Transform _point;
	public Transform _secondObjectactive;
	public Transform _object;
	public bool _secondmoveStart=false;
	public Transform _throwingObject;
	public Transform _Linecube;
	public Transform _targetObject;
	public Transform _lastPoint;
	public bool _secondMoveStop=false;
	public bool _moveUp=false;
	public Transform _secondropeTargetPoint;
	public Transform _targetPoint;
	public bool _moveThread=false ;
	public Transform _disPoint;
	public RodMoment _rodMoment;
	public Transform _reel;
	public bool eFishMoveAfterDied=false;
	
	
	public ObjectStorage _objectStorage;
	public int _questno;
	public Transform _bg;
	
	public enum eRopeState
	{
		enone,
		eRopeUp,
		eRopeDown
	}
	
	public enum eMoveDir
	{
		ecurveDir,
		eVertical
	}
	
	public enum eInputState
	{
		disablestate,
		enableState
		
	}
	
	//Current Rope State
	public eRopeState _currentRopeState=eRopeState.enone;
	public eMoveDir _currentMoveDir=eMoveDir.ecurveDir;
	public eInputState _currentInputstate=eInputState.disablestate;
	
	
	//Calling Strenght Bar
	public StrengthBar _strengthbar;
	
	public enum eObjectCatchState
	{
		eObjectNotCatched,
		eObjectCatched
	}
	
	public eObjectCatchState _currentObjectState = eObjectCatchState.eObjectNotCatched;
	
	
	/// <summary>
	/// Wraps mfishCatched. Reset clears it at the start of every round.
	/// </summary>
	public bool fishCatched {
		get {
			return mfishCatched;
		}
		set {
			mfishCatched = value;
		}
	}
	
	public bool _fishStrengthPowerStop = false;
	
	public ScreenManager _screenManager;
	
	//Current Object State
	
	public enum eObjectType
	{
		eNone = 0,
		eFishType,
		eObjectType
	}
	
	public eObjectType _currentObjectType = eObjectType.eNone;
	
	
	public bool _gameOver=false;
	private bool mfishCatched = false;
	
	public enum eMoveState
	{ 
		moveHoriz,
		moveVertical
	}
	
	public eMoveState _currentState = eMoveState.moveHoriz;
	
	public float _Linespeed = 0f;
	
	public ChangeWaterMaterial _ChangeWaterScript ;
	
	private bool mObsticalType = false;
	
	/// <summary>
	/// Wraps mObsticalType. For a Fish-type catch, GameOverCondition loads the collection screen
	/// when this is true and the normal game-over screen when it is false.
	/// </summary>
	public bool _obsticalType
	{
		get {
			return mObsticalType;
		}
		set {
			mObsticalType = value;
		}
	}
	
	public Camera _GameOverObjectCamera;
	
	public GameObject _CurrentCaughtedFish;

	public GameObject _targetObject1;
	public int count = 0;
	
	public GUIItem _ToolBoxSelectedItem;
	
	private bool mIsplayingFishAnimation;
	private bool misIncrementAnimateTime;
	private bool misDecrementAnimateTime;
	
	#endregion
	/// <summary>
	/// Runs before Start. It sets the water's default tint, publishes the instance, subscribes the
	/// five round handlers to EventManager and applies the saved reel and rod textures.
	/// </summary>
	private void Awake()
	{
		 _WaterMaterial.SetColor("_TopColor" , _WaterDefaultColor);
		instance = this;
		//Subscribing events
	
		EventManager.GameStart += GameStart;
		EventManager.GameOver += GameOver;
		EventManager.Home += Home;
		
		EventManager.Pause += GamePause;
		EventManager.Resume += GameResume;
		
		// PlayerPrefs.GetInt returns 0 for a missing key, so this block runs until FirstTimeRun is
		// saved as 1. It marks item 0 of the bait, rod and reel with state 2, which the texture
		// methods treat as the item to apply.
		if(PlayerPrefs.GetInt("FirstTimeRun") == 0)
		{
			
			PlayerPrefs.SetInt("BaitObjectState0" , 2);
			
			
			
			PlayerPrefs.SetInt("RodObjectState0" , 2);
			
			
			
			
			PlayerPrefs.SetInt("ReelObjectState0" , 2);
			
			
			
			
			PlayerPrefs.SetInt("FirstTimeRun" , 1);
		}
		
		// Applied after the first-run seeding, so a fresh install gets texture 0 for the reel and
		// rod.
		ReelTextureAssignMent();
		RodTextureAssignMent();
	}
	
	// Use this for initialization
	void Start () 
	{
		enabled = true;
		// Cleared so no FishHandler reference carries over into play.
		mFishHandlerReference = null;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// The strength bar is updated every frame, but only while a catch is in progress and the
		// bar exists.
		if ( mStrenghBarActivate && _bFishCatchState)
		{
			StrenghtBarHandler();	
		}
	}
	
	//CallBack Functions
	void GameStart()
	{
		mfLineBarPower = 0f;
		
		mfStraightDecrementvar = 1f;
		
		_bFishCatchState = false;
		_CurrentameState = _GameState.Running;
		
		PowerBarDeActivation();
		SetEnviroment();
		_Stick.SetActive(true);
		
		DestroyGenerateThread ();
		Reset();
		
		// The old sub-screen is closed before a new one is instantiated, so repeated starts do not
		// stack sub-screens.
		if (mSubscreenReference != null)
		{
			DestroySubScreen();	
		}
		mSubscreenReference = (GameObject)Instantiate(_GuiReelSubScreen);
		DestroyDisplayObject();
		
		ReelTextureAssignMent();
		RodTextureAssignMent();
	}
	
	/// <summary>
	/// Moves the bar cameras behind the popup and disables the item button manager so its buttons
	/// stop responding while paused.
	/// </summary>
	void GamePause()
	{
		ChangingDepthofBar();
		_CurrentameState = _GameState.Pause;
		GuiItemButtonManager.instance.enabled = false;
	}
	
	/// <summary>
	/// Reverses GamePause by restoring the bar camera depth and re-enabling the buttons, then
	/// reloads the gameplay screen and reapplies equipment textures.
	/// </summary>
	void GameResume()
	{
		ChangingPreviousDepthOfBar();
		_CurrentameState = _GameState.Running;
		GuiItemButtonManager.instance.enabled = true;
		_screenmanagervar.LoadScreen("GamePlayScreen");
		
		ReelTextureAssignMent();
		RodTextureAssignMent();
	}
	
	/// <summary>
	/// Ends the round. It removes the bars and the reel sub-screen, then, if a hooked object
	/// exists, picks the result path from whether that object still has a parent.
	/// </summary>
	void GameOver()
	{
		DestroyStrainghtBar();
		_bFishCatchState = false;
		_LineDistence = 0f;
		DestroySubScreen();
		// With no hooked object, only the bars and sub-screen are cleared and the wheel audio is
		// muted.
		if ( _fishscriptvar._fishReferences != null)
		{
			//Condition for Catching Fish
			if (_fishscriptvar._fishReferences.transform.parent != null )
			{
				GameOverCondition();
			}
			
			//Resting conditon for start idle or for score calculation
			else
			{
				ResetCondition();
			}
			Destroy (_fishscriptvar._fishReferences);
			_Reel.SetActive(false);
			DestroyGenerateThread();
		}
		// The wheel sound is silenced on every game over, whichever path was taken.
		SoundControll._instances._wheelAudioSource.volume = 0f;
	}
	
	/// <summary>
	/// Leaves the round for the home screen. It hides the rod and reel and destroys the bars,
	/// thread, power bar, sub-screen and any hooked object, without loading a result screen.
	/// </summary>
	void Home()
	{
		DestroyStrainghtBar();
		_LineDistence = 0f;
		_Stick.SetActive(false);
		_Reel.SetActive(false);
		DestroyGenerateThread();
		PowerBarDeActivation();
		DestroySubScreen();
		if ( _fishscriptvar._fishReferences != null)
		{
			Destroy (_fishscriptvar._fishReferences);
		}
	}
	
	/// <summary>
	/// Instantiates the power bar prefab only if none exists, so repeated calls keep a single bar.
	/// </summary>
	public void PowerBarActivation()
	{
		if ( mPowerProgressBarRef == null)
		{
			mPowerProgressBarRef = (GameObject)Instantiate(_PowerBar);
		}
	}
	
	/// <summary>
	/// Destroys the power bar if present; a null reference is skipped.
	/// </summary>
	public void PowerBarDeActivation()
	{
		if ( mPowerProgressBarRef != null)
		{
			Destroy (mPowerProgressBarRef);
		}
	}
	
	/// <summary>
	/// Activates exactly one _Enviroment slot for the current environment and deactivates the other
	/// eight, skipping null slots, so the array needs nine entries. It also sets the matching water
	/// tint on the material and on _ChangeWaterScript. Enum values with no case change nothing.
	/// </summary>
	public void SetEnviroment()
	{
		switch(_eCurrentEnviroment)
		{
			case _eEnvriromentType.See:
				if ( _Enviroment[ 0] != null)
				{
					_Enviroment[ 0].SetActive(true);
				}
				if ( _Enviroment[ 1] != null)
				{
					_Enviroment[ 1].SetActive(false);
				}
				if ( _Enviroment[ 2] != null)
				{
					_Enviroment[ 2].SetActive(false);	
				}
				if ( _Enviroment[ 3] != null)
				{
					_Enviroment[ 3].SetActive(false);	
				}
				if ( _Enviroment[ 4] != null)
				{
					_Enviroment[ 4].SetActive(false);	
				}
				if ( _Enviroment[ 5] != null)
				{
					_Enviroment[ 5].SetActive(false);	
				}
				if ( _Enviroment[ 6] != null)
				{
					_Enviroment[ 6].SetActive(false);	
				}
				if ( _Enviroment[ 7] != null)
				{
					_Enviroment[ 7].SetActive(false);	
				}
				if ( _Enviroment[ 8] != null)
				{
					_Enviroment[ 8].SetActive(false);	
				}
				// See uses colour index 2, the same index passed to FishCreation in
				// GenerateThread.
				_WaterMaterial.SetColor("_TopColor" , _WaterColor[2]);
				_ChangeWaterScript.ChangeWaterColor(2);
				break;
				
			case _eEnvriromentType.lake:
				if ( _Enviroment[ 0] != null)
				{
					_Enviroment[ 0].SetActive(false);	
				}
				if ( _Enviroment[ 1] != null)
				{
					_Enviroment[ 1].SetActive(true);
				}
				if ( _Enviroment[ 2] != null)
				{
					_Enviroment[ 2].SetActive(false);	
				}
				if ( _Enviroment[ 3] != null)
				{
					_Enviroment[ 3].SetActive(false);	
				}
				if ( _Enviroment[ 4] != null)
				{
					_Enviroment[ 4].SetActive(false);	
				}
				if ( _Enviroment[ 5] != null)
				{
					_Enviroment[ 5].SetActive(false);	
				}
				if ( _Enviroment[ 6] != null)
				{
					_Enviroment[ 6].SetActive(false);	
				}
				if ( _Enviroment[ 7] != null)
				{
					_Enviroment[ 7].SetActive(false);	
				}
				if ( _Enviroment[ 8] != null)
				{
					_Enviroment[ 8].SetActive(false);	
				}
				// Lake uses colour index 1, matching its FishCreation index.
				_WaterMaterial.SetColor("_TopColor" , _WaterColor[1]);
				_ChangeWaterScript.ChangeWaterColor(1);
				break;
				
			case _eEnvriromentType.Pond:
				if ( _Enviroment[ 0] != null)
				{
					_Enviroment[ 0].SetActive(false);	
				}
				if ( _Enviroment[ 1] != null)
				{
					_Enviroment[ 1].SetActive(false);
				}
				if ( _Enviroment[ 2] != null)
				{
					_Enviroment[ 2].SetActive(true);	
				}
				if ( _Enviroment[ 3] != null)
				{
					_Enviroment[ 3].SetActive(false);	
				}
				if ( _Enviroment[ 4] != null)
				{
					_Enviroment[ 4].SetActive(false);	
				}
				if ( _Enviroment[ 5] != null)
				{
					_Enviroment[ 5].SetActive(false);	
				}
				if ( _Enviroment[ 6] != null)
				{
					_Enviroment[ 6].SetActive(false);	
				}
				if ( _Enviroment[ 7] != null)
				{
					_Enviroment[ 7].SetActive(false);	
				}
				if ( _Enviroment[ 8] != null)
				{
					_Enviroment[ 8].SetActive(false);	
				}
				// Pond uses colour index 0 even though it shows _Enviroment slot 2.
				_WaterMaterial.SetColor("_TopColor" , _WaterColor[0]);
				_ChangeWaterScript.ChangeWaterColor(0);
				break;
				
			case _eEnvriromentType.river:
				if ( _Enviroment[ 0] != null)
				{
					_Enviroment[ 0].SetActive(false);	
				}
				if ( _Enviroment[ 1] != null)
				{
					_Enviroment[ 1].SetActive(false);
				}
				if ( _Enviroment[ 2] != null)
				{
					_Enviroment[ 2].SetActive(false);	
				}
				if ( _Enviroment[ 3] != null)
				{
					_Enviroment[ 3].SetActive(true);
				}
				if ( _Enviroment[ 4] != null)
				{
					_Enviroment[ 4].SetActive(false);	
				}
				if ( _Enviroment[ 5] != null)
				{
					_Enviroment[ 5].SetActive(false);	
				}
				if ( _Enviroment[ 6] != null)
				{
					_Enviroment[ 6].SetActive(false);	
				}
				if ( _Enviroment[ 7] != null)
				{
					_Enviroment[ 7].SetActive(false);	
				}
				if ( _Enviroment[ 8] != null)
				{
					_Enviroment[ 8].SetActive(false);	
				}
				// River uses colour index 4 while showing slot 3; wooden, below, uses 3 while
				// showing slot 4.
				_WaterMaterial.SetColor("_TopColor" , _WaterColor[4]);
				_ChangeWaterScript.ChangeWaterColor(4);
				break;
				
			case _eEnvriromentType.wooden:
				if ( _Enviroment[ 0] != null)
				{
					_Enviroment[ 0].SetActive(false);	
				}
				if ( _Enviroment[ 1] != null)
				{
					_Enviroment[ 1].SetActive(false);
				}
				if ( _Enviroment[ 2] != null)
				{
					_Enviroment[ 2].SetActive(false);	
				}
				if ( _Enviroment[ 3] != null)
				{
					_Enviroment[ 3].SetActive(false);	
				}
				if ( _Enviroment[ 4] != null)
				{
					_Enviroment[ 4].SetActive(true);	
				}
				if ( _Enviroment[ 5] != null)
				{
					_Enviroment[ 5].SetActive(false);	
				}
				if ( _Enviroment[ 6] != null)
				{
					_Enviroment[ 6].SetActive(false);	
				}
				if ( _Enviroment[ 7] != null)
				{
					_Enviroment[ 7].SetActive(false);	
				}
				if ( _Enviroment[ 8] != null)
				{
					_Enviroment[ 8].SetActive(false);	
				}
				print ("in beach");
				_WaterMaterial.SetColor("_TopColor" , _WaterColor[3]);
				_ChangeWaterScript.ChangeWaterColor(3);
				break;
				
			case _eEnvriromentType.deepsea:
				if ( _Enviroment[ 0] != null)
				{
					_Enviroment[ 0].SetActive(false);	
				}
				if ( _Enviroment[ 1] != null)
				{
					_Enviroment[ 1].SetActive(false);
				}
				if ( _Enviroment[ 2] != null)
				{
					_Enviroment[ 2].SetActive(false);	
				}
				if ( _Enviroment[ 3] != null)
				{
					_Enviroment[ 3].SetActive(false);	
				}
				if ( _Enviroment[ 4] != null)
				{
					_Enviroment[ 4].SetActive(false);	
				}
				if ( _Enviroment[ 5] != null)
				{
					_Enviroment[ 5].SetActive(true);	
				}
				if ( _Enviroment[ 6] != null)
				{
					_Enviroment[ 6].SetActive(false);	
				}
				if ( _Enviroment[ 7] != null)
				{
					_Enviroment[ 7].SetActive(false);	
				}
				if ( _Enviroment[ 8] != null)
				{
					_Enviroment[ 8].SetActive(false);	
				}
				_WaterMaterial.SetColor("_TopColor" , _WaterColor[5]);
				_ChangeWaterScript.ChangeWaterColor(5);
				break;
				
			case _eEnvriromentType.eamazon:
				if ( _Enviroment[ 0] != null)
				{
					_Enviroment[ 0].SetActive(false);	
				}
				if ( _Enviroment[ 1] != null)
				{
					_Enviroment[ 1].SetActive(false);
				}
				if ( _Enviroment[ 2] != null)
				{
					_Enviroment[ 2].SetActive(false);	
				}
				if ( _Enviroment[ 3] != null)
				{
					_Enviroment[ 3].SetActive(false);	
				}
				if ( _Enviroment[ 4] != null)
				{
					_Enviroment[ 4].SetActive(false);	
				}
				if ( _Enviroment[ 5] != null)
				{
					_Enviroment[ 5].SetActive(false);	
				}
				if ( _Enviroment[ 6] != null)
				{
					_Enviroment[ 6].SetActive(true);	
				}
				if ( _Enviroment[ 7] != null)
				{
					_Enviroment[ 7].SetActive(false);	
				}
				if ( _Enviroment[ 8] != null)
				{
					_Enviroment[ 8].SetActive(false);	
				}
				// Amazon and Nile swap indices: Amazon shows slot 6 with colour 7, and Nile shows
				// slot 7 with colour 6.
				_WaterMaterial.SetColor("_TopColor" , _WaterColor[7]);
				_ChangeWaterScript.ChangeWaterColor(7);
				break;
				
			case _eEnvriromentType.eNile:
				if ( _Enviroment[ 0] != null)
				{
					_Enviroment[ 0].SetActive(false);	
				}
				if ( _Enviroment[ 1] != null)
				{
					_Enviroment[ 1].SetActive(false);
				}
				if ( _Enviroment[ 2] != null)
				{
					_Enviroment[ 2].SetActive(false);	
				}
				if ( _Enviroment[ 3] != null)
				{
					_Enviroment[ 3].SetActive(false);	
				}
				if ( _Enviroment[ 4] != null)
				{
					_Enviroment[ 4].SetActive(false);	
				}
				if ( _Enviroment[ 5] != null)
				{
					_Enviroment[ 5].SetActive(false);	
				}
				if ( _Enviroment[ 6] != null)
				{
					_Enviroment[ 6].SetActive(false);	
				}
				if ( _Enviroment[ 7] != null)
				{
					_Enviroment[ 7].SetActive(true);	
				}
				if ( _Enviroment[ 8] != null)
				{
					_Enviroment[ 8].SetActive(false);	
				}
				_WaterMaterial.SetColor("_TopColor" , _WaterColor[6]);
				_ChangeWaterScript.ChangeWaterColor(6);
				break;
				
			case _eEnvriromentType.egreatBarrierReef:
				if ( _Enviroment[ 0] != null)
				{
					_Enviroment[ 0].SetActive(false);	
				}
				if ( _Enviroment[ 1] != null)
				{
					_Enviroment[ 1].SetActive(false);
				}
				if ( _Enviroment[ 2] != null)
				{
					_Enviroment[ 2].SetActive(false);	
				}
				if ( _Enviroment[ 3] != null)
				{
					_Enviroment[ 3].SetActive(false);	
				}
				if ( _Enviroment[ 4] != null)
				{
					_Enviroment[ 4].SetActive(false);	
				}
				if ( _Enviroment[ 5] != null)
				{
					_Enviroment[ 5].SetActive(false);	
				}
				if ( _Enviroment[ 6] != null)
				{
					_Enviroment[ 6].SetActive(false);	
				}
				if ( _Enviroment[ 7] != null)
				{
					_Enviroment[ 7].SetActive(false);	
				}
				if ( _Enviroment[ 8] != null)
				{
					_Enviroment[ 8].SetActive(true);	
				}
				_WaterMaterial.SetColor("_TopColor" , _WaterColor[8]);
				_ChangeWaterScript.ChangeWaterColor(8);
				break;
				
			default:
				break;
		}
	}
	
	/// <summary>
	/// Spawns the thread once per round, then asks Fish to create the fish set for the current
	/// environment. The index follows the same numbering as the water colours, for example river
	/// gives 4 and Amazon gives 7.
	/// </summary>
	public void GenerateThread()
	{
		if ( mThreadReference == null)
		{
			mThreadReference = (GameObject)Instantiate(_ThreadObject);
			
			switch ( _eCurrentEnviroment)
			{
				case _eEnvriromentType.Pond:
					_fishscriptvar.FishCreation(0);
					break;
					
				case _eEnvriromentType.lake:
					_fishscriptvar.FishCreation(1);
					break;
					
				case _eEnvriromentType.See:
					_fishscriptvar.FishCreation(2);
					break;
					
				case _eEnvriromentType.wooden:
					_fishscriptvar.FishCreation(3);
					break;
					
				case _eEnvriromentType.river:
					_fishscriptvar.FishCreation(4);
					break;
					
				case _eEnvriromentType.deepsea:
					_fishscriptvar.FishCreation(5);
					break;
					
				case _eEnvriromentType.eNile:
					_fishscriptvar.FishCreation(6);
					break;
				
				case _eEnvriromentType.eamazon:
					_fishscriptvar.FishCreation(7);
					break;
					
				case _eEnvriromentType.egreatBarrierReef:
					_fishscriptvar.FishCreation(8);
					break;
					
				default:
					break;
			}
		}
	}
	
	/// <summary>
	/// Destroys the hook controller along with the thread, locating it by its clone name. Nothing
	/// is destroyed when no thread was spawned.
	/// </summary>
	public void DestroyGenerateThread()
	{
		if ( mThreadReference != null)
		{
			Destroy(mThreadReference);
			Destroy(GameObject.Find("HookParentController(Clone)"));
		}
	}
	
	/// <summary>
	/// Closes the sub-screen by finding its manager by clone name in the scene, not through
	/// mSubscreenReference, which is only used as the gate.
	/// </summary>
	private void DestroySubScreen()
	{
		if (mSubscreenReference != null)
		{
			GameObject.Find("GuiSubScreenManager(Clone)").GetComponent<ScreenManager>().closeScreenManager();	
		}
	}
	
	/// <summary>
	/// Used when the round ends without a catch. It clears the catch flag and tension, returns the
	/// stick to its start, and replaces the reel sub-screen so play can continue.
	/// </summary>
	public void ResetCondition()
	{
		_bFishCatchState = false;
		mfLineBarPower = 0f;
		StickHandler.instance.StickReset();
		if (mSubscreenReference != null)
		{
			DestroySubScreen();
		}
		mSubscreenReference =  (GameObject)Instantiate(_GuiReelSubScreen);
	}
	
	/// <summary>
	/// Copies name, weight, maximum weight and category from the hooked FishHandler into the store
	/// fields. Only a Fish-type object loads a result screen here; the obstacle flag then picks the
	/// fish preview or the collection preview.
	/// </summary>
	private void GameOverCondition()
	{
		_StoreFishName = _fishscriptvar._fishReferences.GetComponent<FishHandler>()._sFishName;
		_StoreFishWeight = _fishscriptvar._fishReferences.GetComponent<FishHandler>()._iFishwat;
		_StoredMAxFishWeight = _fishscriptvar._fishReferences.GetComponent<FishHandler>()._iMaxWat;
		_TempObjectCatagory = _fishscriptvar._fishReferences.GetComponent<FishHandler>()._eCurrentObjectCatagory ;
		
		if ((_fishscriptvar._fishReferences.GetComponent<FishHandler>()._eCurrentObjectType == FishHandler._eObjectType.Fish))
		{
			if ( mObsticalType == false)
			{
				_screenmanagervar.LoadScreen ("GameOverScreen");
				ShowCatchingFish(_TempObjectCatagory);
			}
			
			else if ( mObsticalType == true)
			{
				_screenmanagervar.LoadScreen ("GameOverCollectionScreen");
				ShowCatchingObsticles(_TempObjectCatagory);
			}
		}
	}
	
	/// <summary>
	/// The prefab must have a child at index 0, which serves as the anchor scaled along x. The
	/// current _LineDistence becomes the full-length reference, and setting the flag lets Update
	/// start driving the bar.
	/// </summary>
	public void GenerateFishStrenghtBar()
	{
		_FishStrenghtBarReferences = (GameObject) Instantiate(_FishStrenghtBar);
		mStrenghtBarAncorPoint = _FishStrenghtBarReferences.transform.GetChild(0).gameObject;
		mfMaxLenght = instance._LineDistence;
		mStrenghBarActivate = true;
	}
	
	/// <summary>
	/// The anchor's x scale starts at a random value from 0 to 0.3. mfLineBarPower is not set here,
	/// so the first LineBarHandler call replaces that scale with the real tension ratio.
	/// </summary>
	public void GenerateFishLineBar()
	{
		_FishLineBarReferences = (GameObject) Instantiate(_FishLineBar);
		mLineBarAncorPoint = _FishLineBarReferences.transform.GetChild(0).gameObject;
		float startScale = Random.Range (0f, 0.3f);
		mLineBarAncorPoint.transform.localScale = new Vector3(startScale, mLineBarAncorPoint.transform.localScale.y, mLineBarAncorPoint.transform.localScale.z) ;
		
	}
	
	/// <summary>
	/// Clears the activation flag first, so Update stops calling StrenghtBarHandler even if only
	/// one of the bars exists.
	/// </summary>
	public void DestroyStrainghtBar()
	{
		mStrenghBarActivate = false;
		
		if ( _FishStrenghtBarReferences != null)
		{	
			
			Destroy(_FishStrenghtBarReferences);
		}
		
		if ( _FishLineBarReferences != null)
		{	
			
			Destroy(_FishLineBarReferences);
		}
	}
	
	/// <summary>
	/// Scales the bar to _LineDistence divided by mfMaxLenght; with a reference of 20 and a
	/// distance of 5, the x scale becomes 0.25. Distances at or above the reference leave the scale
	/// unchanged, and at zero or below the bars are destroyed.
	/// </summary>
	public void StrenghtBarHandler()
	{
		if ( _LineDistence < mfMaxLenght)
		{	
			float fillRatio = (_LineDistence) / (mfMaxLenght);
			mStrenghtBarAncorPoint.transform.localScale = new Vector3(fillRatio, mStrenghtBarAncorPoint.transform.localScale.y, mStrenghtBarAncorPoint.transform.localScale.z) ;
		}
		
		if ( _LineDistence <= 0)
		{
			DestroyStrainghtBar();
		}
	}
	
	/// <summary>
	/// Mode 0 adds Time.deltaTime × weight × 0.1 per call, and mode 1 subtracts twice that rate.
	/// With a weight of 10, tension rises by 1 per second and falls by 2 per second, so the cap of
	/// 100 is reached after 100 seconds of continuous mode-0 calls from zero. Any other value does
	/// nothing.
	/// </summary>
	public void LineBarHandler(int pCheckValue)
	{
		if ( pCheckValue == 0 )
		{
			
			mfLineBarPower += Time.deltaTime * _StoreFishWeight * 0.1f ;
			if ( mfLineBarPower < mfLineBarPowerMax)
			{
				float fillRatio = mfLineBarPower / mfLineBarPowerMax;
				if ( mLineBarAncorPoint != null)
				{
					mLineBarAncorPoint.transform.localScale = new Vector3(fillRatio, mLineBarAncorPoint.transform.localScale.y, mLineBarAncorPoint.transform.localScale.z) ;
				}
			}
			else
			{
				// Detaching the fish makes the GameOver handler take the ResetCondition path
				// instead of showing a result screen.
				if ( _fishscriptvar._fishReferences != null)
				{
					_fishscriptvar._fishReferences.transform.parent = null;	
				}
				// The popup is loaded before game over is triggered, so it is requested before the
				// GameOver handler tears down the bars and sub-screen.
				_PopUpSubScreen.LoadScreen("LineSnappedPopUp");
				EventManager.GameOverTrigger();
			}
		}
		
		else if ( pCheckValue == 1)
		{
			mfLineBarPower -=  Time.deltaTime * _StoreFishWeight * 0.2f;
			if ( mfLineBarPower >= 0)
			{
				float fillRatio = mfLineBarPower / mfLineBarPowerMax;
				if ( mLineBarAncorPoint != null)
				{
					mLineBarAncorPoint.transform.localScale = new Vector3(fillRatio, mLineBarAncorPoint.transform.localScale.y, mLineBarAncorPoint.transform.localScale.z) ;
				}
			}
			else
			{
				// Clamps tension at zero so the bar never fills from a negative value.
				mfLineBarPower = 0f;
			}
		}
	}
	
	/// <summary>
	/// Places the preview camera at a fixed position and field of view, then instantiates the
	/// preview for the caught category. Each case names its _ShowFishObject index explicitly, so
	/// the array order must follow these cases; for example, Gudgeon uses 5 and Common_Carp uses 4.
	/// </summary>
	public void ShowCatchingFish(FishHandler._eObjectCatagory pTempObjectCatagory)
	{
		_GameOverObjectCamera.transform.position= new Vector3(2.96f, -0.3f, -1f);
		_GameOverObjectCamera.GetComponent<Camera>().fieldOfView = 83f;
		
		switch (pTempObjectCatagory)
		{
			case FishHandler._eObjectCatagory.BarBel:
				{
					_ReferenceObject = (GameObject)Instantiate(_ShowFishObject[0]);
					break;
				}
				
			case FishHandler._eObjectCatagory.Black_Crappie:
				{
					_ReferenceObject = (GameObject)Instantiate(_ShowFishObject[1]);
					break;
				}
				
			case FishHandler._eObjectCatagory.Bluegill:
				{
					_ReferenceObject = (GameObject)Instantiate(_ShowFishObject[2]);
					break;
				}
				
			case FishHandler._eObjectCatagory.Channel_Catfish:
				{
					_ReferenceObject = (GameObject)Instantiate(_ShowFishObject[3]);
					break;
				}
				
			case FishHandler._eObjectCatagory.Gudgeon:
				{
					_ReferenceObject = (GameObject)Instantiate(_ShowFishObject[5]);
					break;
				}
				
				
			case FishHandler._eObjectCatagory.Common_Carp:
				{
					_ReferenceObject = (GameObject)Instantiate(_ShowFishObject[4]);
					break;
				}
				
			case FishHandler._eObjectCatagory.Largemouth_Bass:
				{
					_ReferenceObject = (GameObject)Instantiate(_ShowFishObject[6]);
					break;
				}
				
			case FishHandler._eObjectCatagory.Perch:
				{
					_ReferenceObject = (GameObject)Instantiate(_ShowFishObject[7]);
					break;
				}
				
			case FishHandler._eObjectCatagory.Pikes:
				{
					_ReferenceObject = (GameObject)Instantiate(_ShowFishObject[8]);
					break;
				}
				
			case FishHandler._eObjectCatagory.Redbreast_SunFish:
				{
					_ReferenceObject = (GameObject)Instantiate(_ShowFishObject[9]);
					break;
				}
				
			case FishHandler._eObjectCatagory.Roach:
				{
					_ReferenceObject = (GameObject)Instantiate(_ShowFishObject[10]);
					break;
				}
				
			case FishHandler._eObjectCatagory.Trout:
				{
					_ReferenceObject = (GameObject)Instantiate(_ShowFishObject[11]);
					break;
				}
				
			case FishHandler._eObjectCatagory.YellowFin_Tuna:
				{
					_ReferenceObject = (GameObject)Instantiate(_ShowFishObject[12]);
					break;
				}
				
			case FishHandler._eObjectCatagory.Anemone:
				{
					_ReferenceObject = (GameObject)Instantiate(_ShowFishObject[13]);
					break;
				}
				
			case FishHandler._eObjectCatagory.AngelFish:
				{
					_ReferenceObject = (GameObject)Instantiate(_ShowFishObject[14]);
					break;
				}
				
				
			case FishHandler._eObjectCatagory.BlueMarlin:
				{
					_ReferenceObject = (GameObject)Instantiate(_ShowFishObject[15]);
					break;
				}
				
			case FishHandler._eObjectCatagory.BlueTang:
				{
					_ReferenceObject = (GameObject)Instantiate(_ShowFishObject[16]);
					break;
				}
				
			case FishHandler._eObjectCatagory.Grouper:
				{
					_ReferenceObject = (GameObject)Instantiate(_ShowFishObject[17]);
					break;
				}
				
				
			case FishHandler._eObjectCatagory.Mackerel:
				{
					_ReferenceObject = (GameObject)Instantiate(_ShowFishObject[18]);
					break;
				}
				
				
			case FishHandler._eObjectCatagory.MahiMahi:
				{
					_ReferenceObject = (GameObject)Instantiate(_ShowFishObject[19]);
					break;
				}
				
				
			case FishHandler._eObjectCatagory.PowderSorgeonFish:
				{
					_ReferenceObject = (GameObject)Instantiate(_ShowFishObject[20]);
					break;
				}
				
				
			case FishHandler._eObjectCatagory.SchoolingBannerFish:
				{
					_ReferenceObject = (GameObject)Instantiate(_ShowFishObject[21]);
					break;
				}
				
				
			case FishHandler._eObjectCatagory.TriggerFish:
				{
					_ReferenceObject = (GameObject)Instantiate(_ShowFishObject[22]);
					break;
				}
				
				
			case FishHandler._eObjectCatagory.Wahoo:
				{
					_ReferenceObject = (GameObject)Instantiate(_ShowFishObject[23]);
					break;
				}
				
				
			case FishHandler._eObjectCatagory.YellowFish:
				{
					_ReferenceObject = (GameObject)Instantiate(_ShowFishObject[24]);
					break;
				}
			// From this case on, slots are null-checked, so they may be left empty. When a slot is
			// null, _ReferenceObject keeps whatever it held before.
			case FishHandler._eObjectCatagory.FGlobefish:
				{
					if ( _ShowFishObject[25] != null)
					{
						_ReferenceObject = (GameObject)Instantiate(_ShowFishObject[25]);
					}
					break;
				}
			case FishHandler._eObjectCatagory.RayFish:
				{
					if ( _ShowFishObject[26] != null)
					{
						_ReferenceObject = (GameObject)Instantiate(_ShowFishObject[26]);
					}
					break;
				}
			case FishHandler._eObjectCatagory.FJellyFish:
				{
					if ( _ShowFishObject[27] != null)
					{
						_ReferenceObject = (GameObject)Instantiate(_ShowFishObject[27]);
					}
					break;
				}
			case FishHandler._eObjectCatagory.FNemo:
				{
					if ( _ShowFishObject[28] != null)
					{
						_ReferenceObject = (GameObject)Instantiate(_ShowFishObject[28]);
					}
					break;
				}
			case FishHandler._eObjectCatagory.FOyster:
				{
					if ( _ShowFishObject[28] != null)
					{
						_ReferenceObject = (GameObject)Instantiate(_ShowFishObject[28]);
					}
					break;
				}
			case FishHandler._eObjectCatagory.FShark:
				{
					if ( _ShowFishObject[29] != null)
					{
						_ReferenceObject = (GameObject)Instantiate(_ShowFishObject[29]);
					}
					break;
				}
			case FishHandler._eObjectCatagory.FStarFish:
				{
					if ( _ShowFishObject[30] != null)
					{
						_ReferenceObject = (GameObject)Instantiate(_ShowFishObject[30]);
					}
					break;
				}
			case FishHandler._eObjectCatagory.FTune:
				{
					if ( _ShowFishObject[31] != null)
					{
						_ReferenceObject = (GameObject)Instantiate(_ShowFishObject[31]);
					}
					break;
				}
			case FishHandler._eObjectCatagory.FTurtle:
				{
					if ( _ShowFishObject[32] != null)
					{
						_ReferenceObject = (GameObject)Instantiate(_ShowFishObject[32]);
					}
					break;
				}
			case FishHandler._eObjectCatagory.TriggerFish1:
				{
					if ( _ShowFishObject[33] != null)
					{
						_ReferenceObject = (GameObject)Instantiate(_ShowFishObject[33]);
					}
					break;
				}
				
			case FishHandler._eObjectCatagory.ClownFish:
				{
					if ( _ShowFishObject[34] != null)
					{
						_ReferenceObject = (GameObject)Instantiate(_ShowFishObject[34]);
					}
					break;
				}
				
			case FishHandler._eObjectCatagory.Bream:
				{
					if ( _ShowFishObject[35] != null)
					{
						_ReferenceObject = (GameObject)Instantiate(_ShowFishObject[35]);
					}
					break;
				}
				
			case FishHandler._eObjectCatagory.ButterflyFish:
				{
					if ( _ShowFishObject[36] != null)
					{
						_ReferenceObject = (GameObject)Instantiate(_ShowFishObject[36]);
					}
					break;
				}
			case FishHandler._eObjectCatagory.DamselFish:
				{
					if ( _ShowFishObject[37] != null)
					{
						_ReferenceObject = (GameObject)Instantiate(_ShowFishObject[37]);
					}
					break;
				}
				
			case FishHandler._eObjectCatagory.SurgeonFish:
				{
					if ( _ShowFishObject[38] != null)
					{
						_ReferenceObject = (GameObject)Instantiate(_ShowFishObject[38]);
					}
					break;
				}
			
			case FishHandler._eObjectCatagory.Wrasse:
				{
					if ( _ShowFishObject[39] != null)
					{
						_ReferenceObject = (GameObject)Instantiate(_ShowFishObject[39]);
					}
					break;
				}
			
			case FishHandler._eObjectCatagory.PeacockBass:
				{
					if ( _ShowFishObject[40] != null)
					{
						_ReferenceObject = (GameObject)Instantiate(_ShowFishObject[40]);
					}
					break;
				}
			case FishHandler._eObjectCatagory.Arapaima:
				{
					if ( _ShowFishObject[41] != null)
					{
						_ReferenceObject = (GameObject)Instantiate(_ShowFishObject[41]);
					}
					break;
				}
				
			case FishHandler._eObjectCatagory.picuda:
				{
					if ( _ShowFishObject[42] != null)
					{
						_ReferenceObject = (GameObject)Instantiate(_ShowFishObject[42]);
					}
					break;
				}
				
			case FishHandler._eObjectCatagory.Arawana:
				{
					if ( _ShowFishObject[43] != null)
					{
						_ReferenceObject = (GameObject)Instantiate(_ShowFishObject[43]);
					}
					break;
				}
			case FishHandler._eObjectCatagory.RedTailCatFish:
				{
					if ( _ShowFishObject[44] != null)
					{
						_ReferenceObject = (GameObject)Instantiate(_ShowFishObject[44]);
					}
					break;
				}
				
			case FishHandler._eObjectCatagory.Cachama:
				{
					if ( _ShowFishObject[45] != null)
					{
						_ReferenceObject = (GameObject)Instantiate(_ShowFishObject[45]);
					}
					break;
				}
			case FishHandler._eObjectCatagory.NeedleJaw:
				{
					if ( _ShowFishObject[46] != null)
					{
						_ReferenceObject = (GameObject)Instantiate(_ShowFishObject[46]);
					}
					break;
				}
				
			case FishHandler._eObjectCatagory.Piranha:
				{
					if ( _ShowFishObject[47] != null)
					{
						_ReferenceObject = (GameObject)Instantiate(_ShowFishObject[47]);
					}
					break;
				}
				
			case FishHandler._eObjectCatagory.VampireFish:
				{
					if ( _ShowFishObject[48] != null)
					{
						_ReferenceObject = (GameObject)Instantiate(_ShowFishObject[48]);
					}
					break;
				}
			case FishHandler._eObjectCatagory.WolfFish:
				{
					if ( _ShowFishObject[49] != null)
					{
						_ReferenceObject = (GameObject)Instantiate(_ShowFishObject[49]);
					}
					break;
				}
				
			case FishHandler._eObjectCatagory.NilePerch:
				{
					if ( _ShowFishObject[50] != null)
					{
						_ReferenceObject = (GameObject)Instantiate(_ShowFishObject[50]);
					}
					break;
				}
				
			case FishHandler._eObjectCatagory.Tilapia:
				{
					if ( _ShowFishObject[51] != null)
					{
						_ReferenceObject = (GameObject)Instantiate(_ShowFishObject[51]);
					}
					break;
				}
				
				
			case FishHandler._eObjectCatagory.FGrouperNew:
				{
					if ( _ShowFishObject[52] != null)
					{
						_ReferenceObject = (GameObject)Instantiate(_ShowFishObject[52]);
					}
					break;
				}
		
			
			default:
				break;
		}
		_ReferenceObject.transform.position = new Vector3(_ReferenceObject.transform.position.x , _ReferenceObject.transform.position.y,_ReferenceObject.transform.position.z) ;
	}
	
	/// <summary>
	/// Uses its own camera position and field of view for obstacle previews, then instantiates the
	/// _ShowObsticles prefab for the category. Categories without a case leave _ReferenceObject
	/// unchanged.
	/// </summary>
	public void ShowCatchingObsticles(FishHandler._eObjectCatagory pTempObjectCatagory)
	{
		_GameOverObjectCamera.transform.position= new Vector3(0f, 0f, 0f);
		_GameOverObjectCamera.GetComponent<Camera>().fieldOfView = 60f;
		switch(pTempObjectCatagory)
		{
			case FishHandler._eObjectCatagory.AnchorObject:
				{
					_ReferenceObject = (GameObject)Instantiate(_ShowObsticles[0]);
					break;
				}
				
			case FishHandler._eObjectCatagory.BootObject:
				{
					_ReferenceObject = (GameObject)Instantiate(_ShowObsticles[1]);
					break;
				}
				
			case FishHandler._eObjectCatagory.CannonballObject:
				{
					_ReferenceObject = (GameObject)Instantiate(_ShowObsticles[2]);
					break;
				}
				
			case FishHandler._eObjectCatagory.CannonObject:
				{
					_ReferenceObject = (GameObject)Instantiate(_ShowObsticles[3]);
					break;
				}
				
			case FishHandler._eObjectCatagory.DiverObject:
				{
					_ReferenceObject = (GameObject)Instantiate(_ShowObsticles[4]);
					break;
				}
				
			case FishHandler._eObjectCatagory.FingerRingObject:
				{
					_ReferenceObject = (GameObject)Instantiate(_ShowObsticles[5]);
					break;
				}
				
			case FishHandler._eObjectCatagory.HelmetObject:
				{
					_ReferenceObject = (GameObject)Instantiate(_ShowObsticles[6]);
					break;
				}
				
			case FishHandler._eObjectCatagory.JugObject:
				{
					_ReferenceObject = (GameObject)Instantiate(_ShowObsticles[7]);
					break;
				}
				
			case FishHandler._eObjectCatagory.LifebeltObject:
				{
					_ReferenceObject = (GameObject)Instantiate(_ShowObsticles[8]);
					break;
				}
				
			case FishHandler._eObjectCatagory.LogObject:
				{
					_ReferenceObject = (GameObject)Instantiate(_ShowObsticles[9]);
					break;
				}
				
			case FishHandler._eObjectCatagory.NecklaceObject:
				{
					_ReferenceObject = (GameObject)Instantiate(_ShowObsticles[10]);
					break;
				}
				
			case FishHandler._eObjectCatagory.PaintingObject:
				{
					_ReferenceObject = (GameObject)Instantiate(_ShowObsticles[11]);
					break;
				}
				
			case FishHandler._eObjectCatagory.PirateHatObject:
				{
					_ReferenceObject = (GameObject)Instantiate(_ShowObsticles[12]);
					break;
				}
				
			case FishHandler._eObjectCatagory.PistolObject:
				{
					_ReferenceObject = (GameObject)Instantiate(_ShowObsticles[13]);
					break;
				}
				
			case FishHandler._eObjectCatagory.ShipwheelObject:
				{
					_ReferenceObject = (GameObject)Instantiate(_ShowObsticles[14]);
					break;
				}
				
			case FishHandler._eObjectCatagory.SodaBottleObject:
				{
					_ReferenceObject = (GameObject)Instantiate(_ShowObsticles[15]);
					break;
				}
				
			case FishHandler._eObjectCatagory.SwordObject:
				{
					_ReferenceObject = (GameObject)Instantiate(_ShowObsticles[16]);
					break;
				}
				
			case FishHandler._eObjectCatagory.TreasureBoxObject:
				{
					_ReferenceObject = (GameObject)Instantiate(_ShowObsticles[17]);
					break;
				}
				
			case FishHandler._eObjectCatagory.TyreObject:
				{
					_ReferenceObject = (GameObject)Instantiate(_ShowObsticles[18]);
					break;
				}
				
			case FishHandler._eObjectCatagory.WineBottleObject:
				{
					_ReferenceObject = (GameObject)Instantiate(_ShowObsticles[19]);
					break;
				}
				
			// The four Nile items run in reverse: NileSeal uses 23, NileMask 22, NIleVase 21 and
			// NileJug 20.
			case FishHandler._eObjectCatagory.NileSeal:
				{
					_ReferenceObject = (GameObject)Instantiate(_ShowObsticles[23]);
					break;
				}
				
			case FishHandler._eObjectCatagory.NileMask:
				{
					_ReferenceObject = (GameObject)Instantiate(_ShowObsticles[22]);
					break;
				}
				
			case FishHandler._eObjectCatagory.NIleVase:
				{
					_ReferenceObject = (GameObject)Instantiate(_ShowObsticles[21]);
					break;
				}
				
			case FishHandler._eObjectCatagory.NileJug:
				{
					_ReferenceObject = (GameObject)Instantiate(_ShowObsticles[20]);
					break;
				}
				
			default:
				break;
				
		}
	}
	
	/// <summary>
	/// Called from GameStart, so the last round's preview object is removed before play resumes.
	/// </summary>
	public void DestroyDisplayObject()
	{
		if ( _ReferenceObject != null)
		{
			Destroy (_ReferenceObject);	
		}
	}
	
	//For Popup ScreenHandle
	
	public void ChangingDepthofBar()
	{
		if ( _FishStrenghtBarReferences != null)
		{
			_FishStrenghtBarReferences.transform.camera.depth = -1f;	
		}
		if ( _FishLineBarReferences != null)
		{
			_FishLineBarReferences.transform.camera.depth = -1f ;
		}
	}
	
	public void ChangingPreviousDepthOfBar()
	{
		if ( _FishStrenghtBarReferences != null)
		{
			_FishStrenghtBarReferences.transform.camera.depth = 0f;	
		}
		if ( _FishLineBarReferences != null)
		{
			_FishLineBarReferences.transform.camera.depth = 0f ;
		}
	}
	
	/// <summary>
	/// Every index whose saved state is 2 overwrites the reel texture, so the highest such index
	/// wins. With states 2, 0, 2 the reel gets texture 2, and with no state 2 the texture stays as
	/// it is.
	/// </summary>
	public void ReelTextureAssignMent()
	{
		for ( int iCounter = 0; iCounter < _ReelTextures.Length; iCounter++)
		{
			if ( PlayerPrefs.GetInt("ReelObjectState" + iCounter ) == 2)
			{
				_reel.transform.renderer.material.mainTexture = _ReelTextures[iCounter];
			}
		}
	}
	
	/// <summary>
	/// Same selection as the reel: the highest rod index saved with state 2 decides the rod
	/// texture.
	/// </summary>
	public void RodTextureAssignMent()
	{
		for ( int iCounter = 0; iCounter < _RodTextures.Length; iCounter++)
		{
			if ( PlayerPrefs.GetInt("RodObjectState" + iCounter ) == 2)
			{
				_Stick.transform.renderer.material.mainTexture = _RodTextures[iCounter];
			}
		}
	}
	
	public void BaitTexureAssignMent()
	{
		
	}
	
	public void GenerateWaterParticals(Transform pObject)
	{
		
	}
	
	
	
	/// <summary>
	/// Returns the rope, movement and input to their start states and re-enables the cube collider.
	/// It moves the throw point back to _throwPointPos, hides the target and point, and destroys
	/// any Example instance. It relies on the ObjectMoving and cubeCollider singletons already
	/// existing.
	/// </summary>
	public void Reset()
	{
		_currentRopeState= eRopeState.enone;
		eFishMoveAfterDied = false;
 		fishCatched = false;
		_rodMoment._momentStart = false;
		cubeCollider._instances.Enable();
		
		_currentState = eMoveState.moveHoriz;
		_currentInputstate = eInputState.disablestate;
		_moveUp=false;
		ObjectMoving._instances._currentUpstate =  ObjectMoving.eMoveUpState.defaultState;
		
		_secondObjectactive.transform.active = true;
		ObjectMoving._instances._currentState =ObjectMoving.eMovingState.staticState ;
		_point.transform.active = false;

		_throwPoint.transform.position = _throwPointPos.transform.position;
		_throwPoint.transform.rotation =  _throwPointPos.transform.rotation ;
		_throwPoint.transform.active = true;
		
		_target.active = false;
		
		if( Example._instance != null)
		{
			Example._instance.Dest ();
		}
		
		movestart=false ;
		_secondMoveStop = false;
	}
	
	/// <summary>
	/// Shows the throwing object and line cube for the second line, switches ObjectMoving over and
	/// resets its up state, then hides the target object.
	/// </summary>
	public void SecondLineActive()
	{
		_throwingObject.transform.active = true ;
		_Linecube.transform.active = true;
		ObjectMoving._instances.Change();
		
		ObjectMoving._instances._currentUpstate = ObjectMoving.eMoveUpState.defaultState;
		
		_targetObject.transform.active = false;
	}
	
	public void DisableSecondTherd()
	{
		_Linecube.transform.active = false;
	}
	
	public void ChangeObjectPos()
	{
		// Moves this manager's own transform to a fixed world position.
		transform.position = new Vector3(-1.695575f,-1.711778f,17.67678f);	
	}
	
	/// <summary>
	/// Starts a delayed ending so the final throw can play out before coins are granted and the
	/// round closes.
	/// </summary>
	public void GameOverShowPopUp( int coins)
	{
		StartCoroutine(wait1( coins));
	}
	
	/// <summary>
	/// After 1.2 seconds, it acts only if a rope still exists. Coins are generated only for a
	/// positive amount, input is disabled, game over is triggered, and then the rope is destroyed.
	/// </summary>
	IEnumerator wait1( int coins)
	{
	  yield return new WaitForSeconds(1.2f);
	  
	  
      if(RopeScript._instances != null)
		{
			if ( coins >0)
			{
				CoinsManager._instances.GenCoins(coins);
			}
			_currentInputstate = eInputState.disablestate;
			EventManager.GameOverTrigger();
			RopeScript._instances.Destroy();
		}
	}
	
	public void BigCaughtPopUp()
	{
		_PopUpSubScreen.LoadScreen("BigCatchPopUp");
	}
	
	/// <summary>
	/// Destroys the rope and restarts the round through EventManager, which reaches GameStart
	/// through the subscription in Awake. The snapped-line popup is loaded after the restart.
	/// </summary>
	public void ThreadBreak()
	{
		RopeScript._instances.Destroy();
		EventManager.GameStartTrigger();
		_PopUpSubScreen.LoadScreen("LineSnappedPopUp");
	}
	
	/// <summary>
	/// Same sequence as ThreadBreak, but it shows the escaped-fish popup.
	/// </summary>
	public void FishEscaped()
	{
		RopeScript._instances.Destroy();
		EventManager.GameStartTrigger();
		_PopUpSubScreen.LoadScreen("FishEscapedPopUp");
	}
	
	public void FishNotCaught()
	{
		_PopUpSubScreen.LoadScreen("FishNotCaught");
	}
	
	/// <summary>
	/// The treasure flag is used once: it selects the treasure popup, then resets so the next item
	/// shows the ordinary popup.
	/// </summary>
	public void GotAnItem()
	{
		if ( _IsTreasureObject)
		{
			_PopUpSubScreen.LoadScreen ("TreasurePopUp");
			_IsTreasureObject = false;
		}
		
		else
		{
			_PopUpSubScreen.LoadScreen ("GotItemPopUp");	
		}
	}
	
	/// <summary>
	/// Restores the tint set in Awake. The ChangeWaterScript colour chosen by SetEnviroment is not
	/// reset here.
	/// </summary>
	public void SetWaterDefaultColor()
	{
		_WaterMaterial.SetColor("_TopColor" , _WaterDefaultColor);
	}
	
	/// <summary>
	/// Hides all nine environment slots without touching the water colour, skipping any null slot.
	/// </summary>
	public void DisableEniv()
	{
		if ( _Enviroment[ 0] != null)
		{
			_Enviroment[ 0].SetActive(false);	
		}
		if ( _Enviroment[ 1] != null)
		{
			_Enviroment[ 1].SetActive(false);
		}
		if ( _Enviroment[ 2] != null)
		{
			_Enviroment[ 2].SetActive(false);	
		}
		if ( _Enviroment[ 3] != null)
		{
			_Enviroment[ 3].SetActive(false);
		}
		if ( _Enviroment[ 4] != null)
		{
			_Enviroment[ 4].SetActive(false);	
		}
		if ( _Enviroment[ 5] != null)
		{
			_Enviroment[ 5].SetActive(false);	
		}
		if ( _Enviroment[ 6] != null)
		{
			_Enviroment[ 6].SetActive(false);	
		}
		if ( _Enviroment[ 7] != null)
		{
			_Enviroment[ 7].SetActive(false);
		}
		if ( _Enviroment[ 8] != null)
		{
			_Enviroment[ 8].SetActive(false);
		}
	}
	
	public void EnableBg()
	{
		_bg.active = true;
	}
	
	public void DisableBg()
	{
		_bg.active = false;
	}
	
	#region Declaration Of Relevant Classes
	
	/// <summary>
	/// Cleared in Start.
	/// </summary>
	public FishHandler mFishHandlerReference = null;
	/// <summary>
	/// Creates the fish in GenerateThread and holds the hooked object in _fishReferences, which
	/// GameOver, Home, GameOverCondition and LineBarHandler read.
	/// </summary>
	public Fish _fishscriptvar;

	#endregion
}
