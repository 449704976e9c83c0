/*
 * Handles the main menu. Start resets the sound value to 0, turns the ActiveEnv objects on when
 * that instance exists, and disables the remove-ads button if PlayerPrefs "RemoveAdd" is 1. Menu
 * buttons load their screens; GoFishing also stores MainMenuScreen as the back target that the
 * environment selection screen reads. Removeadds sends an in-app request through
 * ExternalInterfaceHandler, whose answer comes back to InAppPurchase, and hardware back asks the
 * same handler to quit.
 */
using UnityEngine;

public class MainMenuScreenGuiItemManager : GUIItemsManager
{
    public GUIItemButton _removeAddButton;
    /// <summary>
    /// On start calls the function initially
    /// </summary>
    void Start()
    {
        Init();
        GameManager.instance.DisableBg();
        SoundControll._instances.currentSoundValue = 0;
        if(ActiveEnv._instances != null)
	    {
            ActiveEnv._instances.ActiveObject();
        }
        // The purchase is remembered across runs in PlayerPrefs, so the button stays disabled on
        // later launches.
        if (PlayerPrefs.GetInt("RemoveAdd") == 1)
        {
            _removeAddButton.setDisabled(true);
        }
        GameManager.instance.DisableEniv();
        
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
            if (item.name == "Tutorial")
            {
                SoundControll._instances.PlaySfx(0);
                _screenManager.LoadScreen("TutorialScreen");
            }
            if (item.name == "Removeadds")
            {
                SoundControll._instances.PlaySfx(0);
                // The button is not disabled here; that happens in InAppPurchase when the handler
                // reports success for id "1".
                ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppNonConsumable, "1", new ExternalInterfaceHandler.ReceivedCallBack(InAppPurchase));
            }
            if (item.name == "GoFishing")
            {
                GameManager.instance.EnableBg();
                // Sets where the environment screen's Back leads; that screen clears the value
                // after using it.
                GameManager.instance._LoadBackScreen = "MainMenuScreen";
                _screenManager.LoadScreen("EnviromentSelectionScreen");
                SoundControll._instances.PlaySfx(0);
			    if(ActiveEnv._instances != null)
			        ActiveEnv._instances.DeactiveObject();
            }
            if (item.name == "Settings")
            {
                SoundControll._instances.PlaySfx(0);
                _screenManager.LoadScreen("SettingScreen");
            }
            if (item.name == "Trophies")
            {
                SoundControll._instances.PlaySfx(0);
                _screenManager.LoadScreen("TrophyScreen");
               if(ActiveEnv._instances != null)
                   ActiveEnv._instances.DeactiveObject();
            }
            if (item.name == "Collection")
            {
                SoundControll._instances.PlaySfx(0);
                _screenManager.LoadScreen("CollectionScreen");
                if(ActiveEnv._instances != null)
                    ActiveEnv._instances.DeactiveObject();

            }
            if (item.name == "soundon")
            {
            }
            if (item.name == "soundoff")
            {
            }
        }
    }

    /// <summary>
    /// Callback for ExternalInterfaceHandler replies. Only a non-consumable reply with id "1" and a
    /// status of exactly "true" changes state, saving RemoveAdd = 1 and disabling the button.
    /// Consumable replies and ids "2" and "3" only log or do nothing, any other status is ignored,
    /// and any other request type logs an invalid-data message.
    /// </summary>
    private void InAppPurchase(eEXTERNAL_REQ_TYPE reqType, string requestedId, string receivedStatus)
    {
        Debug.Log("InAppPurchase().....Data Received..." + receivedStatus);
        switch (reqType)
        {
            case eEXTERNAL_REQ_TYPE.InAppConsumable:
                {
                    // Status is compared as the exact string "true", so values such as "True" or
                    // "1" take the empty else branch.
                    if (receivedStatus == "true")
                    {
                        switch (requestedId)
                        {
                            case "1":
                                Debug.Log("InAppConsumable: Request 1 completed");
                                break;
                            case "2":
                                Debug.Log("InAppConsumable: Request 2 completed");
                                break;
                            case "3":
                                break;
                        }
                    }
                    else
                    {
                    }
                    break;
                }
            case eEXTERNAL_REQ_TYPE.InAppNonConsumable:
                {
                    if (receivedStatus == "true")
                    {
                        switch (requestedId)
                        {
                            case "1":
                                PlayerPrefs.SetInt("RemoveAdd", 1);
                                
                                _removeAddButton.setDisabled(true);
                                Debug.Log("InAppNonConsumable: Request 1 completed");
                                break;
                            case "2":
                                Debug.Log("InAppNonConsumable: Request 2 completed");
                                break;
                            case "3":
                                break;
                        }
                    }
                    else
                    {

                    }
                    break;
                }
            default:
                Debug.Log("InAppPurchase()....Invalid received Data");
                break;
        }
    }

    /// <summary>
    /// To close The Application.
    /// </summary>
    public override void OnBackButton()
    {
        // Hardware back on the main menu asks the external handler to quit the application instead
        // of loading another screen.
        ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.ApplicationQuit, string.Empty,null);
    }
}
