/*
 * Pages a camera sideways through a row of collection items. Two on-screen GUITexture buttons step
 * a page counter between 0 and _fishLimit - 1, and each step moves this object 15 units along x at
 * 20 units per second. Start hands the buttons to the TrophyScreenGuiItemManager on _TrophyScene,
 * replacing any it held, and DestroyObject removes them again. Clicks are only accepted while the
 * camera is idle, so one step finishes before the next can begin.
 */
using UnityEngine;

public class CollectionManagerHandler : MonoBehaviour {
	
	/// <summary>
	/// Left-hand stop for the camera x; nothing here assigns it, so it stays at 0.
	/// </summary>
	float mfStartCamPos;
	/// <summary>
	/// Right-hand stop for the camera x. Start overwrites this initial value with _space *
	/// (_fishLimit - 1), for example 15 * (5 - 1) = 60.
	/// </summary>
	float mTargetCamPos = 494;
	float mSwapDistence = 10;

	float mfSlideCamMove;
	
	public Vector3 previousMouse;
	
	public GameObject _TrophyScene;
	
	
	public enum _eCamMove
	{
		Idle,
		RightMove,
		LeftMove
	}
	
	public _eCamMove _eCurrentCamMove;
	
	public enum _eSwap
	{
		None,
		SwapRight,
		SwapLeft,
		
	}
	
	public _eSwap _eCurrentSwapType;
	
	Transform mMyCamTransform;
	float mfCamTargetPos;
	
	public GUITexture _leftButton;
	public GUITexture _rightButton;
	
	/// <summary>
	/// Indices 0 and 1 are the left button's normal and pressed textures; 2 and 3 are the right
	/// button's.
	/// </summary>
	public Texture2D[] _selectedTexture;
	
	bool mleftButtonHit;
	bool mrightButtonHit;
	/// <summary>
	/// Current page, held between 0 and _fishLimit - 1 by the release handlers, which also hide the
	/// button at either end.
	/// </summary>
	public int mcounter;
	
	bool mactiveleftButton;
	bool mactiveRightButton;
	
	public TrophyScreenGuiItemManager mtrophyScreen;
	
	public int _fishLimit;
	public float _space;
	
	void Start () 
	{
		mMyCamTransform = transform;
		
		_eCurrentSwapType = _eSwap.None;
		_eCurrentCamMove = _eCamMove.Idle;
		
		mactiveleftButton = false;
		mactiveRightButton = true;
		
		_leftButton.active = false;
		_leftButton.transform.position = new Vector3(0.176f,_leftButton.transform.position.y, _leftButton.transform.position.z);
		_rightButton.transform.position = new Vector3(0.832f,_rightButton.transform.position.y, _rightButton.transform.position.z);
		
		// Because the buttons are unparented, destroying this object no longer takes them with it,
		// so DestroyObject removes them explicitly.
		_leftButton.transform.parent = null;
		_rightButton.transform.parent = null;
		
		mtrophyScreen = _TrophyScene.GetComponent<TrophyScreenGuiItemManager>();
		if(mtrophyScreen._leftBUtton != null)
		{
			Destroy(mtrophyScreen._leftBUtton);
		}
		
		if(mtrophyScreen._rightButton != null)
		{
			Destroy(mtrophyScreen._rightButton);
		}
		
		mtrophyScreen._leftBUtton = _leftButton.transform;
		mtrophyScreen._rightButton = _rightButton.transform;
		
		mTargetCamPos = _space * (_fishLimit-1);
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		// A press only marks the button and shows its pressed texture; the page changes on release
		// below, so holding the button does nothing more.
		if(Input.GetMouseButton(0) && mactiveleftButton && _leftButton.HitTest(Input.mousePosition) && !mleftButtonHit && _eCurrentCamMove == _eCamMove.Idle)
		{
			mleftButtonHit = true;
			_leftButton.texture = _selectedTexture[1];
		}
		
		if(Input.GetMouseButton(0) && mactiveRightButton && _rightButton.HitTest(Input.mousePosition) && !mrightButtonHit && _eCurrentCamMove == _eCamMove.Idle)
		{
			mrightButtonHit = true;
			_rightButton.texture = _selectedTexture[3];
		}
		
		if(Input.GetMouseButtonUp(0) && mactiveleftButton &&  mleftButtonHit && _eCurrentCamMove == _eCamMove.Idle)
		{
			_leftButton.texture = _selectedTexture[0];
			mleftButtonHit = false;
			_eCurrentSwapType = _eSwap.SwapLeft;
		previousMouse = Vector3.zero;
			mcounter-=1;
			
			mactiveRightButton = true;
			_rightButton.active = true;
			
			if(mcounter <= 0)
			{
				mcounter = 0;
				_leftButton.active = false;
				
				mactiveleftButton = false;
			}
			
		}
		
		if(Input.GetMouseButtonUp(0) && mactiveRightButton && mrightButtonHit && _eCurrentCamMove == _eCamMove.Idle)
		{
			_eCurrentSwapType = _eSwap.SwapRight;
		previousMouse = Vector3.zero;
			_rightButton.texture = _selectedTexture[2];
			mrightButtonHit = false;
			mcounter+=1;
			
			_leftButton.active = true;
			mactiveleftButton = true;
			
			if(mcounter >= _fishLimit - 1)
			{
				mcounter = _fishLimit - 1;
				
				mactiveRightButton = false;
				_rightButton.active = false;
			}
			
		}
		
		
		if(_eCurrentSwapType== _eSwap.SwapRight )
		{
			if(_eCurrentCamMove == _eCamMove.Idle)
			{
				_eCurrentCamMove = _eCamMove.RightMove;
				
				// The target is fixed once when the move starts, 15 units from the current x, so
				// it does not drift while the camera moves.
				mfCamTargetPos=mMyCamTransform.position.x+15f;
			}
		}
		else if(_eCurrentSwapType== _eSwap.SwapLeft )
		{
			if(_eCurrentCamMove == _eCamMove.Idle)
			{
				_eCurrentCamMove = _eCamMove.LeftMove;
				
				mfCamTargetPos=mMyCamTransform.position.x-15f;
			}
		}
		
		
		if(_eCurrentCamMove== _eCamMove.RightMove)
		{
			CamRightMove();
		}
		
		if(_eCurrentCamMove== _eCamMove.LeftMove)
		{
			CamLeftMove();
		}
		
		if(InputHandler.instance.isTouchBegan())
		{
			previousMouse = Input.mousePosition;
		}
	}
	
	void CamRightMove()
	{
		if(mMyCamTransform.position.x < mTargetCamPos)
		{
			
			// MoveTowards returns the target exactly once it is within one step, so the exact
			// equality test below ends the move; at 20 units per second a 15-unit step takes 0.75
			// seconds.
			float mfCurrentCamPos = Mathf.MoveTowards(mMyCamTransform.position.x, mfCamTargetPos, 20 *Time.deltaTime);
			mMyCamTransform.position = new Vector3(mfCurrentCamPos, mMyCamTransform.position.y, mMyCamTransform.position.z);
			
			if(mMyCamTransform.position.x == mfCamTargetPos)
			{
				_eCurrentCamMove = _eCamMove.Idle;
				_eCurrentSwapType = _eSwap.None;
			}		
			
		}
		else
		{
			// Already at or past the right stop, so the request is dropped and the state reset,
			// letting input work again.
			_eCurrentCamMove = _eCamMove.Idle;
			_eCurrentSwapType = _eSwap.None;
		}
	}
	
	void CamLeftMove()
	{
		if(mMyCamTransform.position.x > mfStartCamPos )
		{
			float mfCurrentCamPos = Mathf.MoveTowards(mMyCamTransform.position.x, mfCamTargetPos, 20 *Time.deltaTime);
			mMyCamTransform.position = new Vector3(mfCurrentCamPos, mMyCamTransform.position.y, mMyCamTransform.position.z);
			
			if(mMyCamTransform.position.x == mfCamTargetPos)
			{
				_eCurrentCamMove = _eCamMove.Idle;
				_eCurrentSwapType = _eSwap.None;
			}		
		}
		else
		{
			_eCurrentCamMove = _eCamMove.Idle;
			_eCurrentSwapType = _eSwap.None;
		}
	}
	
	public void DestroyObject()
	{
		if(_leftButton != null)
		{
			Destroy(_leftButton.transform.gameObject);
		}
		
		if(_rightButton  != null)
		{
			Destroy(_rightButton.transform.gameObject);
		}
		
	}
	
}
