/*
 * Controls the in-game HUD. Start clears GameManager's game-over flag, sets the toolbox buttons'
 * visibility and enables the strength bar, and OnSelectedEvent maps buttons to screens. Pause,
 * ToolBox and Quest open an overlay and fire PauseTrigger. HangerControler and Home first close
 * the sub-screen manager found by name, then load EmptyScreen with GameStartTrigger or the main
 * menu with HomeTrigger.
 */
using UnityEngine;

public class GamePlayScreenGuiItemManager : GUIItemsManager
{
    public GameObject _SubScreen;
    public GameObject[] _Buttons;
    public bool _check;
    public Texture2D _disablebutton;
    public MenuItemEntryAnim _pausebutton;
    public MenuItemExitAnim _pauseExit;
    public Transform _pausebu;
        
    /// <summary>
    /// On start calls the function initially
    /// </summary>
    void Start()
    {
        Init();
        GameManager.instance._gameOver = false;
        _ToolBoxButtonHandler();
        GameManager.instance._strengthbar.enabled = true;
    }
    
    /// <summary>
    /// It gets called when it ever an object is selected.
    /// </summary>
    /// <param name="item"></param>
    public override void OnSelectedEvent(GUIItem item)
    {
        if (_screenManager != null)
        {
            ////To Handle what internal screen shows when a input selected....
            if (item.name == "HangerControler")
            {
                SoundControll._instances.PlaySfx(0);
                // GameObject.Find needs an object named exactly "GuiSubScreenManager(Clone)" in
                // the scene; otherwise it returns null and GetComponent is called on null.
                GameObject.Find("GuiSubScreenManager(Clone)").GetComponent<ScreenManager>().closeScreenManager();
                _screenManager.LoadScreen("EmptyScreen");
                EventManager.GameStartTrigger();
            }
            if (item.name == "Home")
            {
                SoundControll._instances.PlaySfx(0);
                GameObject.Find("GuiSubScreenManager(Clone)").GetComponent<ScreenManager>().closeScreenManager();
                EventManager.HomeTrigger();
                _screenManager.LoadScreen("MainMenuScreen");
            }
            // Pause is refused once the game-over flag is set; Start clears that flag each time
            // this screen opens.
            if (item.name == "Pause" && GameManager.instance._gameOver == false)
            {

                SoundControll._instances.PlaySfx(0);                                                                                            
                _screenManager.LoadScreen("PauseScreen");
                EventManager.PauseTrigger();
            }
            if (item.name == "ToolBox")
            {
				SoundControll._instances.PlaySfx(0);
                _screenManager.LoadScreen("ToolBoxScreen");
                EventManager.PauseTrigger();
            }
            if (item.name == "Quest")
            {
                SoundControll._instances.PlaySfx(0);
                _screenManager.LoadScreen("QuestScreen");
                EventManager.PauseTrigger();
            }
        }
    }
    /// <summary>
    /// It gets called when it exit animation event occured.
    /// </summary>
    public override void OnExitAnimationCompleted()
    {
    }

	public void _ToolBoxButtonHandler()
	{
		for(int _i=0;_i<_Buttons.Length;_i++)
		{
		    // The test does not depend on the index, so all buttons are shown together when
		    // mbIsclicked is false or hidden together when it is true.
		    if( GuiItemButtonManager.instance.mbIsclicked == false )
			{
			    _Buttons[_i].SetActive(true);
			}
			else
			{
			   _Buttons[_i].SetActive(false);
			}
		}
	}

    public override void OnBackButton()
    {
        // Hardware back pauses only while the pause button is not showing the _disablebutton
        // texture.
        if (_pausebu.guiTexture.texture != _disablebutton)
        {
            SoundControll._instances.PlaySfx(0);
            _screenManager.LoadScreen("PauseScreen");
            EventManager.PauseTrigger();
        }
    }

       
}
