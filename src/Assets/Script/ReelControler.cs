/*
 * Turns mouse drags around a reel object into fishing-line state on GameManager. While the button
 * is held, the reel follows the pointer's angle. An increasing angle sends the rope down, while a
 * decreasing or unchanged angle records a clamped drag speed and can shorten the line through
 * ThreadHandler. With the button up, the reel spins freely once a fish is caught, and the line bar
 * is fed during a catch. EventManager events pause, resume or tear down the component.
 */
using UnityEngine;

public class ReelControler : MonoBehaviour
{
		private Vector3 mMousePosition;
		public Transform _ReelObject;
		private Vector3 mReelObjScreenPos;
		public Camera camera;
		private Transform _tReelTransfrom;
		private ThreadHandler ThreadHandlervar;
		private float mStrenghtFactor;
		public Fish _Fishhandlervar;
		public Vector3 mouseDelta = Vector3.zero;
		private Vector3 lastMousePosition = Vector3.zero;
		private ThreadHandler mThreadHandlervar;
		private bool mbcheckMoment;
		public float _linestrengthValue;
		private float mAngleDelta;
		private bool mcheck;
		private Vector3 manglediff;
		private float mOffSet;
		float c;
		private Vector3 _intialAnglePoint;
		private float  mtime;
		int factor;
		private int mcounter;
		private float mang;
		float radius;
		float mMinSpeed ;
		float mMaxSpeed ;
		float mMouseSpeed;

		void Start ()
		{
				_tReelTransfrom = transform;
				// These handlers are removed in Des; Pause and Resume only toggle enabled, so the
				// subscriptions stay while paused.
				EventManager.Pause += new EventManager.GameEvent (Pause);
				EventManager.Resume += new EventManager.GameEvent (Resume);
				EventManager.Home += new EventManager.GameEvent (Home);
				EventManager.Des += new EventManager.GameEvent (Des);
				mStrenghtFactor = 100;
				mThreadHandlervar = ThreadHandler.instance;
			       float dis=Vector3.Distance(new Vector3(-0.26f, -0.32f, -6.66f), new Vector3(-0.26f, 0.09653294f, -6.66f));

				radius=2.6376f;
				mMinSpeed = 0.5f;
				mMaxSpeed = 2f;


		}

		void Update ()
		{

			if(!Input.GetMouseButton(0))
			{
				if(GameManager.instance.fishCatched)
				{
					
					// In free spin the z angle advances by _reelFreeValue every frame, not scaled
					// by frame time.
					_ReelObject.transform.eulerAngles=new Vector3(0,0,_ReelObject.transform.eulerAngles.z+GameManager.instance._strengthbar._reelFreeValue);
				}
				
			}
				if (Input.GetMouseButtonDown (0)) {
						// The reel's screen depth is reused so the pointer converts to world space
						// on the reel's plane.
						mReelObjScreenPos = camera.WorldToScreenPoint (_ReelObject.position);
						mMousePosition = camera.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x,
						                                    Input.mousePosition.y, 
						                                    mReelObjScreenPos.z));
						manglediff = new Vector3(0,0,Mathf.Atan2(mMousePosition.y - _ReelObject.transform.position.y, mMousePosition.x - _ReelObject.transform.position.x)* Mathf.Rad2Deg + 180);

					
						// The offset between the reel angle and the pointer angle stops the reel
						// snapping on press. The held branch also runs on this frame, where the
						// reel keeps its angle and the delta is about zero.
						mOffSet = _ReelObject.transform.eulerAngles.z - manglediff.z;
						  _intialAnglePoint.z=_ReelObject.transform.eulerAngles.z;
				
						mtime = Time.time;
						lastMousePosition = Input.mousePosition;

				}
				if (Input.GetMouseButton (0)) {

					mReelObjScreenPos = camera.WorldToScreenPoint (_ReelObject.position);
					mMousePosition = camera.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x,
						                                    Input.mousePosition.y,
						                                    mReelObjScreenPos.z));
					float prevangle=_ReelObject.transform.eulerAngles.z;

					_ReelObject.transform.eulerAngles = new Vector3 (0f, 0f, 
					                                          Mathf.Atan2 (mMousePosition.y - _ReelObject.transform.position.y, 
					mMousePosition.x - _ReelObject.transform.position.x) * Mathf.Rad2Deg + 180+ mOffSet);
					float currentangle=_ReelObject.transform.eulerAngles.z;
				
					
					// Euler z is reported in 0 to 360, so a step across that boundary gives a
					// delta near ±360 and takes the opposite branch for that frame.
					mAngleDelta = currentangle - prevangle;
				
					if (mAngleDelta> 0) {
						if (!mcheck) {

							mcheck = true;
			
						}
					
							GameManager.instance._moveThread = true;
							GameManager.instance._currentRopeState = GameManager.eRopeState.eRopeDown;
							lastMousePosition = Input.mousePosition;

					} else {
						mouseDelta = Input.mousePosition - lastMousePosition;
						lastMousePosition = Input.mousePosition;
						// Speed is pixel distance over 10; _Linespeed takes it before clamping and
						// mSpeed after. A 30-pixel move gives 3 and a _Linespeed of 0.0003, then
						// clamps to 1.8 and shortens the line; a 1-pixel move gives 0.1, which is
						// raised to 0.2.
						mMouseSpeed=mouseDelta.magnitude/10f;
						GameManager.instance._Linespeed=mMouseSpeed/10000;
						if(mMouseSpeed<0.2f)
						{
							mMouseSpeed=0.2f;
						}
						if(mMouseSpeed>1.8f)
						{
							mMouseSpeed=1.8f;
							ThreadHandler.instance.ThreadScaleDecrease();
						}
						GameManager.instance.mSpeed=mMouseSpeed;
				
						mcheck = false;
							GameManager.instance._moveThread = false;
							GameManager.instance._currentRopeState = GameManager.eRopeState.eRopeUp;

					}
					if (GameManager.instance._bFishCatchState) {

						// The wheel sound is switched by volume: full while the reel turns during
						// a catch, muted when the angle stands still.
						if(SoundControll._instances._wheelAudioSource.volume==0)
						{
							SoundControll._instances._wheelAudioSource.volume=1;
						}



						if (mAngleDelta <= (-mStrenghtFactor / 2) && !mbcheckMoment) {

						}




						// movestart is raised on the first backward turn and cleared only on the
						// first still frame after movement, which mbcheckMoment tracks.
						if (mAngleDelta < 0 && ThreadHandler.instance != null && !mbcheckMoment && !GameManager.instance.movestart) {
							GameManager.instance.movestart = true;
					
						}
						if (mAngleDelta == 0) {
							if (!mbcheckMoment) {
								GameManager.instance.movestart = false;
							}
							mbcheckMoment = true;
							
							GameManager.instance._moveThread = true;
							if(SoundControll._instances._wheelAudioSource.volume==1)
							{
								SoundControll._instances._wheelAudioSource.volume=0;
							}
						} else {
							mbcheckMoment = false;
						}
					}else
				
							if ((mAngleDelta <= -1)) {


							}
				} else {
						// With the button up during a catch, the line bar handler runs every frame
						// while line distance remains.
						if (GameManager.instance._bFishCatchState && ThreadHandler.instance != null)
						{

						if(GameManager.instance._LineDistence>0)
							GameManager.instance.LineBarHandler(1);
					
                        }
                     

				}

			
		}

		public void Pause ()
		{
				// Disabling stops Update, so the reel ignores input until Resume.
				this.enabled = false;

		}

		public void Resume ()
		{
				this.enabled=true;

		}

		public void Home ()
		{
				
		}

		public  void Des ()
		{
			
				// Removal with new delegate instances works because delegates compare by target
				// and method; the GameObject is destroyed afterward.
				EventManager.Pause -= new EventManager.GameEvent (Pause);
				EventManager.Resume -= new EventManager.GameEvent (Resume);
				EventManager.Home -= new EventManager.GameEvent (Home);
				EventManager.Des -= new EventManager.GameEvent (Des);
				Destroy (this.gameObject);
		}
}
