/*
 * Runs the catch result screen. Start spawns a fish-display camera from a prefab, counts visits
 * toward a rating prompt, and hides the keep and release buttons when CoinsManager reports
 * _addCoins; ActiveButton shows them again. Keep and Release both disable the CoinsManager camera
 * and return to GamePlayScreen with GameStartTrigger, and Keep also adds a trophy fish. Hardware
 * back acts as Keep only while its button is shown. The spawned camera is destroyed once the exit
 * animation completes.
 */
using UnityEngine;

public class GameOverScreenGUiItemManager : GUIItemsManager {

    public GameObject _ShowFishCamera;
    GameObject mShowCamReference;
    public Transform _keepButton;
    public Transform _releaseButton;
    /// <summary>
    /// Static reference to the most recently started instance, assigned in Start.
    /// </summary>
    public static GameOverScreenGUiItemManager _instance;
    public Transform _coinsimage;
    public MenuItemEntryAnim _coinsentry;
    public MenuItemExitAnim _coinsExit;
    public bool _check;
    /// <summary>
    /// On start calls the function initially
    /// </summary>
    void Start()
    {
        Init();
        _instance = this;
        ShowCamGeneration();
        GameManager.instance.RateCounter = GameManager.instance.RateCounter + 1;
        if (CoinsManager._instances._addCoins)
        {
            _keepButton.transform.active = false;
            _releaseButton.transform.active = false;
        }
        SoundControll._instances.PlaySfx(3);
        // The counter rises by one per visit, and a rate request goes out once it exceeds 5. Going
        // from 5 to 6 sends the request and resets the counter to 0, giving one prompt per six
        // visits.
        if (GameManager.instance.RateCounter>5)
        {
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.RateApplication, string.Empty, null);
            GameManager.instance.RateCounter = 0;
        }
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

            if (item.name == "Release")
            {
                CoinsManager._instances.DisableCamrea();
			    SoundControll._instances.PlaySfx(0);
                _screenManager.LoadScreen("GamePlayScreen");
                EventManager.GameStartTrigger();
            }
            if (item.name == "Keep")
            {
                SoundControll._instances.PlaySfx(0);
                CoinsManager._instances.DisableCamrea();
                _screenManager.LoadScreen("GamePlayScreen");
                ObjectStorage._instances.IncreaseTrophyFishCount();
                EventManager.GameStartTrigger();
            }
        }
    }

    /// <summary>
    /// It gets called when it exit animation event occured and destroy the camera fish
    /// </summary>
    public override void OnExitAnimationCompleted()
    {
        // Skips Destroy when no camera was spawned or it is already gone.
        if (mShowCamReference != null)
        {
            Destroy(mShowCamReference);
        }
    }
    
    /// <summary>
    /// It Instantiate the camera fish prefab.
    /// </summary>
    void ShowCamGeneration()
    {
        mShowCamReference = (GameObject)Instantiate(_ShowFishCamera);
    }
    public void ActiveButton()
    {
        _keepButton.transform.active = true;
        _releaseButton.transform.active = true;
    }
    public override void OnBackButton()
    {
        // The keep button's active state shows whether Start hid the buttons and they have not yet
        // been restored.
        if (_keepButton.transform.active == true)
        {
            SoundControll._instances.PlaySfx(0);
            CoinsManager._instances.DisableCamrea();
            _screenManager.LoadScreen("GamePlayScreen");
            ObjectStorage._instances.IncreaseTrophyFishCount();
            EventManager.GameStartTrigger();
        }
    }

}
