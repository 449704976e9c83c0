/*
 * Controls the fishing line's length by scaling its transform along z. Start registers the static
 * instance, clones the hook, takes the target length from GameManager.mCurrentDis and parents the
 * line under the FishingRod object. The first Update applies that length and switches to
 * StaticOnWater, after which ThreadScaleDecrease and ThreadScaleIncrease shorten or lengthen the
 * line and set GameManager._LineDistence to four times the scale, rounded up. Update also spawns
 * water particles once when the hook sinks and keeps the hook clone on the hook.
 */
using UnityEngine;

public class ThreadHandler : MonoBehaviour
{
		public static ThreadHandler instance;
		public enum _eThreadState
		{
	
				Idle = 0x00,
				Throw = 0x01,
				StaticOnWater = 0x02
		}

		public Transform mThreadTransform;
		public Transform _HookParent;
		public GameObject _Hook;
		public GameObject _HookClone;
		private float mfPowerValue;
		public _eThreadState _eThreadCurrentState;
		public float _fvSliderZScaleValue = 1;
		public float _fvSliderRotationValue = 47.90222f;
		public float _fTargetZScale;
		public float _fTargetYScale;
		private GameManager mGameManagervar;
		private GameObject mStrenghtBarAncorPoint;
		public float _fWaterDepth = 0.2f;
		private bool mbOnceParticleEffect;
	private GameObject mFishRod;
	public GameObject _p;
	public Transform _on;
	public Transform _thread;
	private bool monetime;
	public float _fishPower;
	public float _currentFishStrengthPower;
	public float _objectStrengthPower;
	private float mstrength;
	public int SharkFish;

	public float _strength
	{
		get { return mstrength; }
		set { mstrength = value; }
	}

	void Start ()
		{
		instance = this;
				mGameManagervar = GameManager.instance;

				//Thread clone instantiation
			
				_HookClone = (GameObject)Instantiate (_Hook);
				//Setting up eThreadState
			
				_eThreadCurrentState = _eThreadState.Throw;
				
			//power value 
				if (PowerBarManager.instance != null) {
						// Read only when a power bar exists.
						mfPowerValue = PowerBarManager.instance.thePower;
				}
			

			ThreadScaleManager ( mfPowerValue );

			
		Instantiate (_p);
				
				mThreadTransform = transform;
				GameManager.instance.movestart = false;
		mFishRod = GameObject.Find ("FishingRod");
		transform.parent = mFishRod.transform;
		Inputcontroll.instances.vel ();


		}


		void Update ()
		{
				// thread throw 
		
				if (_eThreadCurrentState == _eThreadState.Throw)
				
						ThrowThread ();
			
				//check thread instantiate position on water
			
				if (!mbOnceParticleEffect) {
			
						// Particles spawn once, on the first frame the hook parent is deeper than
						// _fWaterDepth below zero.
						if (_HookParent.transform.position.y < -_fWaterDepth) {
							
								GameManager.instance.GenerateWaterParticals (_HookParent.transform);
								mbOnceParticleEffect = true;  
						}
				}
			
				// The clone stops following the hook while ObjectMoving reports the up state.
				if(ObjectMoving._instances._currentUpstate!=ObjectMoving.eMoveUpState.Upstate)
				{
					_HookClone.transform.position = _HookParent.transform.position;
				}
		}

	public void ThreadScaleDecrease ()
	{
		if (_eThreadCurrentState == _eThreadState.StaticOnWater)
		
		{
		
			float vThreadScale;
				vThreadScale = mThreadTransform.localScale.z;
				// Shrinks the z scale by 1.5 per second, applied only while the result stays above
				// 1. After that the y scale shrinks instead, during the up state, with z set to 0.
				vThreadScale -= Time.deltaTime * 1.5f;
				
			if(mThreadTransform.localScale.z<6 && !monetime)
			{
				monetime=true;
			}
			
				if (vThreadScale > 1) {
								
					mThreadTransform.localScale = new Vector3 (transform.localScale.x, transform.localScale.y, vThreadScale);
										
			    }
			else
			{
				float vThreadScaleY;
				vThreadScaleY = mThreadTransform.localScale.y;
			 
				if(vThreadScaleY>=0.05f &&  ObjectMoving._instances._currentUpstate==ObjectMoving.eMoveUpState.Upstate)
				{
					vThreadScaleY -= Time.deltaTime * 1.5f;
					mThreadTransform.localScale = new Vector3 (transform.localScale.x, vThreadScaleY, 0);
				}
			}
				
				// Line strenght Handler
				if (GameManager.instance._strengthbar._currentLineStatus == StrengthBar.eLineStatus.lineSt  ) {
				// On each call the line scale rises by the strength plus the current line speed,
				// and fish strength drops by a fixed 0.05 that is not scaled by frame time.
				GameManager.instance._strengthbar.mcurrentLineScale+=mstrength+GameManager.instance._Linespeed;
			    GameManager.instance._strengthbar._fishStrength-=0.05f;
			}
				
				// This uses the decremented value even when it was not applied: z of 3 at 0.02 s
				// per frame gives 2.97 and a distance of ceil(11.88) = 12.
				mGameManagervar._LineDistence = Mathf.CeilToInt(vThreadScale*4);
		}
	}
	public void ThreadScaleIncrease(){
		
				if (_eThreadCurrentState == _eThreadState.StaticOnWater) {
						float vThreadScale;
						
						vThreadScale = mThreadTransform.localScale.z;
			// The distance is taken before growth, so it lags the new scale by one step; growth is
			// 0.2 per second and is applied only while the scale stays at or below 20.
			mGameManagervar._LineDistence = Mathf.CeilToInt (vThreadScale*4);
						vThreadScale += Time.deltaTime * 0.2f;
						if (vThreadScale <= 20) {
								mThreadTransform.localScale = new Vector3 (transform.localScale.x, transform.localScale.y, vThreadScale);
						}
				}
		}
		public void ThrowThread ()
		{
				// Both lines write the same transform, so the second keeps the z just set and adds
				// a y of 1.3; the state switch makes this run once.
				mThreadTransform.localScale = new Vector3 (transform.localScale.x, transform.localScale.y, _fTargetZScale);

				mThreadTransform.localScale = new Vector3 (transform.localScale.x, 1.3f, transform.localScale.z);
		
				_eThreadCurrentState = _eThreadState.StaticOnWater;
		}
		/// <summary>
		/// Resets the one-time particle flag and removes the hook clone.
		/// </summary>
		private void GameStart ()
		{
		mbOnceParticleEffect = false;
				
				if (_HookClone != null) {
						Destroy (_HookClone);
				}
		}
	public void renderOn()
	{
		_on.renderer.enabled=true;
	}
	public void ThreadScaleManager (float  fPowerValue)
	{
		// A distance of 101 gives a target z scale of 101 and a line distance of ceil(404) = 404.
		_fTargetZScale = GameManager.instance.mCurrentDis;

		mGameManagervar._LineDistence = Mathf.CeilToInt (_fTargetZScale*4 );
	}
	public void DecreaseLine()
	{
		GameManager.instance._strengthbar.mcurrentLineScale = 0;
	}
}
