/*
 * Lights one of nine indicator dots to show which position a moving camera has reached, reading a
 * one-based counter from the shared MoveCamPos instance. Start draws the dots once. Update redraws
 * them only when MoveCamPos has raised its _changeImage flag, then clears the flag so each change
 * is drawn once. Update also polls button input through the inherited manager. The back button
 * plays sound effect 0 and loads MainMenuScreen, and finishing the exit animation destroys the
 * three held object references.
 */
using UnityEngine;

public class CollectionScreenGuiitemManager : GUIItemsManager 
{	
	public GameObject _MovingCamObject;
   	public GameObject _secondCamera;

	private GameObject mMovingCamObjectReference;
	private GameObject _mCollectionObjectReference;
	private GameObject mCollectionObjectCamera;
	
	/// <summary>
	/// Index 1 is the highlighted dot texture and index 0 the plain one, so the array needs at
	/// least two entries.
	/// </summary>
	public Texture2D[] _selectedTexture;
	/// <summary>
	/// Needs at least nine entries, because the redraw loops always touch indices 0 to 8.
	/// </summary>
	public GUITexture[] _point1;
	/// <summary>
	/// Zero-based copy of MoveCamPos.counter, so a counter of 1 selects dot 0.
	/// </summary>
	private int mcounter;
	private void Awake()
	{	
		
	}
	private void Start()
	{						
		Init();	
		// Start reads MoveCamPos._instances without a null check, so that instance must already
		// exist by the time this runs.
		mcounter = MoveCamPos._instances.counter - 1;
		
		// Each case from 0 to 8 lights the dot at mcounter and dims the others. For example,
		// counter 3 gives mcounter 2, so _point1[2] gets _selectedTexture[1] and the other eight
		// get _selectedTexture[0]. Any other value matches no case and leaves all textures
		// unchanged.
		switch(mcounter)
		{
			case 0:
					for(int i=0; i<9;i++)
					{
						if(i == mcounter)
						{
						   _point1[i].texture = _selectedTexture[1];
						}
						else
						{
						   _point1[i].texture = _selectedTexture[0];
						}
					}
			break;
			case 1:
					for(int i=0; i<9;i++)
					{
						if(i == mcounter)
						{
						   _point1[i].texture = _selectedTexture[1];
						}
						else
						{
						   _point1[i].texture = _selectedTexture[0];
						}
					}
			break;
			case 2:
					for(int i=0; i<9;i++)
					{
						if(i == mcounter)
						{
						   _point1[i].texture = _selectedTexture[1];
						}
						else
						{
						   _point1[i].texture = _selectedTexture[0];
						}
					}
			break;
			case 3:
					for(int i=0; i<9;i++)
					{
						if(i == mcounter)
						{
						   _point1[i].texture = _selectedTexture[1];
						}
						else
						{
						   _point1[i].texture = _selectedTexture[0];
						}
					}
			break;
			case 4:
					for(int i=0; i<9;i++)
					{
						if(i == mcounter)
						{
						   _point1[i].texture = _selectedTexture[1];
						}
						else
						{
						   _point1[i].texture = _selectedTexture[0];
						}
					}
			break;
			case 5:
					for(int i=0; i<9;i++)
					{
						if(i == mcounter)
						{
						   _point1[i].texture = _selectedTexture[1];
						}
						else
						{
						   _point1[i].texture = _selectedTexture[0];
						}
					}
			break;	
			case 6:
					for(int i=0; i<9;i++)
					{
						if(i == mcounter)
						{
						   _point1[i].texture = _selectedTexture[1];
						}
						else
						{
						   _point1[i].texture = _selectedTexture[0];
						}
					}
			break;	
			case 7:
					for(int i=0; i<9;i++)
					{
						if(i == mcounter)
						{
						   _point1[i].texture = _selectedTexture[1];
						}
						else
						{
						   _point1[i].texture = _selectedTexture[0];
						}
					}
			break;	
			case 8:
					for(int i=0; i<9;i++)
					{
						if(i == mcounter)
						{
						   _point1[i].texture = _selectedTexture[1];
						}
						else
						{
						   _point1[i].texture = _selectedTexture[0];
						}
					}
			break;			
		}		
	}		

	private void Update()
	{
		// Input is polled every frame, before the indicator refresh and regardless of whether
		// MoveCamPos exists.
		checkUserButtonInput();
		
		if(MoveCamPos._instances != null)
		{
			// The flag is raised outside this class and acts as a one-shot request to redraw.
			if(MoveCamPos._instances._changeImage == true)
			{
					mcounter = MoveCamPos._instances.counter - 1;
					// Same selection rule as in Start: only the dot at counter - 1 is highlighted,
					// and values outside 0 to 8 draw nothing.
					switch(mcounter)
					{
						case 0:
								for(int i=0; i<9;i++)
								{
									if(i == mcounter)
									{
									   _point1[i].texture = _selectedTexture[1];
									}
									else
									{
									   _point1[i].texture = _selectedTexture[0];
									}
								}
						break;
						case 1:
								for(int i=0; i<9;i++)
								{
									if(i == mcounter)
									{
									   _point1[i].texture = _selectedTexture[1];
									}
									else
									{
									   _point1[i].texture = _selectedTexture[0];
									}
								}
						break;
						case 2:
								for(int i=0; i<9;i++)
								{
									if(i == mcounter)
									{
									   _point1[i].texture = _selectedTexture[1];
									}
									else
									{
									   _point1[i].texture = _selectedTexture[0];
									}
								}
						break;
						case 3:
								for(int i=0; i<9;i++)
								{
									if(i == mcounter)
									{
									   _point1[i].texture = _selectedTexture[1];
									}
									else
									{
									   _point1[i].texture = _selectedTexture[0];
									}
								}
						break;
						case 4:
								for(int i=0; i<9;i++)
								{
									if(i == mcounter)
									{
									   _point1[i].texture = _selectedTexture[1];
									}
									else
									{
									   _point1[i].texture = _selectedTexture[0];
									}
								}
						break;
						case 5:
								for(int i=0; i<9;i++)
								{
									if(i == mcounter)
									{
									   _point1[i].texture = _selectedTexture[1];
									}
									else
									{
									   _point1[i].texture = _selectedTexture[0];
									}
								}
						break;	
						case 6:
								for(int i=0; i<9;i++)
								{
									if(i == mcounter)
									{
									   _point1[i].texture = _selectedTexture[1];
									}
									else
									{
									   _point1[i].texture = _selectedTexture[0];
									}
								}
						break;	
						case 7:
								for(int i=0; i<9;i++)
								{
									if(i == mcounter)
									{
									   _point1[i].texture = _selectedTexture[1];
									}
									else
									{
									   _point1[i].texture = _selectedTexture[0];
									}
								}
						break;	
						case 8:
								for(int i=0; i<9;i++)
								{
									if(i == mcounter)
									{
									   _point1[i].texture = _selectedTexture[1];
									}
									else
									{
									   _point1[i].texture = _selectedTexture[0];
									}
								}
						break;			
					}	
			// Clearing the flag after redrawing stops the dots from being reassigned every frame
			// until MoveCamPos requests another change.
			MoveCamPos._instances._changeImage= false;	
			}
		}
	}

	public override void OnSelectedEvent(GUIItem item)
	{				
		if (_screenManager != null)
		{
			
		}				
	}

	public override void OnExitAnimationCompleted()
	{
		Destroy(mMovingCamObjectReference);
		Destroy(_mCollectionObjectReference);
		Destroy(mCollectionObjectCamera);
	}

	/// <summary>
	/// Plays sound effect 0 before switching the screen manager to MainMenuScreen.
	/// </summary>
	public override void OnBackButton()
	{
		SoundControll._instances.PlaySfx(0);
		_screenManager.LoadScreen("MainMenuScreen");
	}
}
