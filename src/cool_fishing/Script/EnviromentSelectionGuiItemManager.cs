/*
 * Runs the environment selection screen: each environment button either starts play in that
 * environment or, if it is still locked, buys it with coins or opens a not-enough-coins popup.
 * Ownership lives in PlayerPrefs keys "Envirement1" to "Envirement9", where 0 means locked. The
 * key number minus one picks the cost in GameManager's _iEnviromentUnlockCost and the price label
 * in _EnviromentGuitext. ShowEnviromentTextValue redraws those labels after a purchase. The
 * mcoinsPopupHidden flag, set by DeActiveCoins and cleared by ActiveCoins, blocks the environment
 * buttons while the popup is up.
 */
using UnityEngine;

public class EnviromentSelectionGuiItemManager : GUIItemsManager {
    


    /// <summary>
    /// On start calls the function initially
    /// </summary>
    /// 
    public GUIText[] _EnviromentGuitext;
    /// <summary>
    /// ActiveCoins and DeActiveCoins show or hide every element of this popup together.
    /// </summary>
    public GUITexture[] _coinsPurcahsePopUp;
    /// <summary>
    /// True while the coins popup is hidden; environment buttons are ignored while it is false. It
    /// starts false as a C# field default and becomes true in Start through DeActiveCoins.
    /// </summary>
    bool mcoinsPopupHidden;
    void Start ()
    {
        Init();
	    GameManager.instance.SetWaterDefaultColor();
        // Marks the first environment as owned on entry, so the label redraw below leaves its slot
        // blank and a later Pond click finds the key set to 1.
        if (PlayerPrefs.GetInt("Envirement1") == 0)
        {
            PlayerPrefs.SetInt("Envirement1", 1);
        }
        ShowEnviromentTextValue();
        ObjectGenEditor._instance.Reset();
        // Hides the popup and sets mcoinsPopupHidden, which the environment buttons need before
        // they respond.
        DeActiveCoins();
        GameManager.instance.DisableEniv();
        GameManager.instance.DisableBg();
	}

    /// <summary>
    /// It gets called when it ever an object is selected.
    /// </summary>
    /// <param name="item"></param>
    public override void OnSelectedEvent(GUIItem item)
    {
        // Every handler switches screens through _screenManager, so nothing is handled while it is
        // null.
        if (_screenManager != null)
        {
            // 'No' closes the coins popup, which re-enables the environment buttons.
            if (item.name == "CoinsButtonNo")
            {
                DeActiveCoins();
            }
            if (item.name == "CoinsButtonYes")
            {
                // 'Yes' opens the coin store. The popup flag stays false here; only DeActiveCoins
                // sets it back to true, as called from Start or the 'No' button.
                _screenManager.LoadScreen("CoinStoreScreen1");
            }
            // Each environment branch follows one pattern: play click sound 0, then, if its key is
            // 0 and coins reach its cost, set the water texture, the sound value and both
            // environment enums, fire GameStartTrigger, load GamePlayScreen, deduct the cost,
            // store the key as 1 and redraw labels. With too few coins it opens the popup instead,
            // and an owned environment skips the cost. Pond uses key 1, cost index 0, water
            // texture 0 and sound value 1.
            if (item.name == "PondEnviroment" && mcoinsPopupHidden)
            {
                SoundControll._instances.PlaySfx(0);
                if (PlayerPrefs.GetInt("Envirement1") == 0)
                {
                    SoundControll._instances.currentSoundValue = 1;
                    // The check uses >=, so 300 coins are enough for an environment costing 300.
                    if (ScoreManager.Instance.GetCoins() >= GameManager.instance._iEnviromentUnlockCost[0])
                    {
                        GameManager.instance._ChangeWaterScript.ChangeWaterTexture(0);
                        GameManager.instance._eCurrentEnviroment = GameManager._eEnvriromentType.Pond;
                        // Both the game manager and the quest manager are told about the choice,
                        // each through its own enum.
                        QuestCoinsManager._instances._currentSelectedEniv = QuestCoinsManager.enivType.ePond;
                        // GameStartTrigger fires in both the purchase path and the owned path,
                        // just before the gameplay screen is requested.
                        EventManager.GameStartTrigger();
                        _screenManager.LoadScreen("GamePlayScreen");
                        // The deduction, the ownership flag and the label redraw run only after
                        // LoadScreen and GameStartTrigger have been called in this same handler.
                        ScoreManager.Instance.DeductionOfCoins(GameManager.instance._iEnviromentUnlockCost[0]);
                        PlayerPrefs.SetInt("Envirement1", 1);
                        ShowEnviromentTextValue();
                    }
                    else
                    {
                        // Too few coins: this shows the popup and clears mcoinsPopupHidden, so all
                        // environment buttons stay inactive until 'No' hides it again.
                        ActiveCoins();
                    }
                }
                else
                {
                    GameManager.instance._ChangeWaterScript.ChangeWaterTexture(0);
                    SoundControll._instances.currentSoundValue = 1;
                    GameManager.instance._eCurrentEnviroment = GameManager._eEnvriromentType.Pond;
                    QuestCoinsManager._instances._currentSelectedEniv = QuestCoinsManager.enivType.ePond;
                    EventManager.GameStartTrigger();
                    _screenManager.LoadScreen("GamePlayScreen");
                }
            }
            else if (item.name == "RiverEnviroment" && mcoinsPopupHidden)
            {
                SoundControll._instances.PlaySfx(0);
                SoundControll._instances.currentSoundValue = 6;
                if (PlayerPrefs.GetInt("Envirement2") == 0)
                {
                    if (ScoreManager.Instance.GetCoins() >= GameManager.instance._iEnviromentUnlockCost[1])
                    {
                        GameManager.instance._ChangeWaterScript.ChangeWaterTexture(3);
                        GameManager.instance._eCurrentEnviroment = GameManager._eEnvriromentType.river;
                        QuestCoinsManager._instances._currentSelectedEniv = QuestCoinsManager.enivType.eRiver;
                        EventManager.GameStartTrigger();
                        _screenManager.LoadScreen("GamePlayScreen");
                        ScoreManager.Instance.DeductionOfCoins(GameManager.instance._iEnviromentUnlockCost[1]);
                        PlayerPrefs.SetInt("Envirement2", 1);
                        ShowEnviromentTextValue();
                    }
                    else
                    {
                        //Popup "You do not have enough coins to buy this Enivorment"
                        ActiveCoins();
                    }
                }
                else
                {
                    GameManager.instance._ChangeWaterScript.ChangeWaterTexture(3);
                    SoundControll._instances.currentSoundValue = 6;
                    GameManager.instance._eCurrentEnviroment = GameManager._eEnvriromentType.river;
                    QuestCoinsManager._instances._currentSelectedEniv = QuestCoinsManager.enivType.eRiver;
                    EventManager.GameStartTrigger();
                    _screenManager.LoadScreen("GamePlayScreen");
                }
            }
            else if (item.name == "DeepSeaEnviroment" && mcoinsPopupHidden)
            {
                SoundControll._instances.PlaySfx(0);
                if (PlayerPrefs.GetInt("Envirement3") == 0)
                {
                    SoundControll._instances.currentSoundValue = 5;
                    if (ScoreManager.Instance.GetCoins() >= GameManager.instance._iEnviromentUnlockCost[2])
                    {
                        GameManager.instance._ChangeWaterScript.ChangeWaterTexture(5);
                        GameManager.instance._eCurrentEnviroment = GameManager._eEnvriromentType.deepsea;
                        QuestCoinsManager._instances._currentSelectedEniv = QuestCoinsManager.enivType.eDeepSea;
                        EventManager.GameStartTrigger();
                        _screenManager.LoadScreen("GamePlayScreen");
                        ScoreManager.Instance.DeductionOfCoins(GameManager.instance._iEnviromentUnlockCost[2]);
                        PlayerPrefs.SetInt("Envirement3", 1);
                        ShowEnviromentTextValue();
                    }
                    else
                    {
                        //Popup "You do not have enough coins to buy this Enivorment"
						ActiveCoins();
                    }
                }
                else
                {
                    GameManager.instance._ChangeWaterScript.ChangeWaterTexture(5);
                    SoundControll._instances.currentSoundValue = 5;
                    GameManager.instance._eCurrentEnviroment = GameManager._eEnvriromentType.deepsea;
                    QuestCoinsManager._instances._currentSelectedEniv = QuestCoinsManager.enivType.eDeepSea;
                    EventManager.GameStartTrigger();
                    _screenManager.LoadScreen("GamePlayScreen");
                }
            }
            else if (item.name == "LakeEnviroment" && mcoinsPopupHidden)
            {
                SoundControll._instances.PlaySfx(0);
                if (PlayerPrefs.GetInt("Envirement4") == 0)
                {
                    if (ScoreManager.Instance.GetCoins() >= GameManager.instance._iEnviromentUnlockCost[3])
                    {
                        GameManager.instance._ChangeWaterScript.ChangeWaterTexture(1);
                        SoundControll._instances.currentSoundValue = 2;
                        GameManager.instance._eCurrentEnviroment = GameManager._eEnvriromentType.lake;
                        QuestCoinsManager._instances._currentSelectedEniv = QuestCoinsManager.enivType.eLake;
                        EventManager.GameStartTrigger();
                        _screenManager.LoadScreen("GamePlayScreen");
                        ScoreManager.Instance.DeductionOfCoins(GameManager.instance._iEnviromentUnlockCost[3]);
                        PlayerPrefs.SetInt("Envirement4", 1);
                        ShowEnviromentTextValue();
                    }
                    else
                    {
                        //Popup "You do not have enough coins to buy this Enivorment"
						ActiveCoins();
                    }
                }
                else
                {
                    GameManager.instance._ChangeWaterScript.ChangeWaterTexture(1);
                    SoundControll._instances.currentSoundValue = 2;
                    GameManager.instance._eCurrentEnviroment = GameManager._eEnvriromentType.lake;
                    QuestCoinsManager._instances._currentSelectedEniv = QuestCoinsManager.enivType.eLake;
                    EventManager.GameStartTrigger();
                    _screenManager.LoadScreen("GamePlayScreen");
                }
            }
            else if (item.name == "SeaEnviroment" && mcoinsPopupHidden)
            {
                SoundControll._instances.PlaySfx(0);
                if (PlayerPrefs.GetInt("Envirement5") == 0)
                {
                    if (ScoreManager.Instance.GetCoins() >= GameManager.instance._iEnviromentUnlockCost[4])
                    {
                        GameManager.instance._ChangeWaterScript.ChangeWaterTexture(4);
                        SoundControll._instances.currentSoundValue = 3;
                        GameManager.instance._eCurrentEnviroment = GameManager._eEnvriromentType.See;
                        QuestCoinsManager._instances._currentSelectedEniv = QuestCoinsManager.enivType.eSee;
                        EventManager.GameStartTrigger();
                        _screenManager.LoadScreen("GamePlayScreen");
                        ScoreManager.Instance.DeductionOfCoins(GameManager.instance._iEnviromentUnlockCost[4]);
                        PlayerPrefs.SetInt("Envirement5", 1);
                        ShowEnviromentTextValue();
                    }
                    else
                    {
                        //Popup "You do not have enough coins to buy this Enivorment"
						ActiveCoins();
                    }
                }
                else
                {
                    GameManager.instance._ChangeWaterScript.ChangeWaterTexture(4);
                    SoundControll._instances.currentSoundValue = 3;
                    GameManager.instance._eCurrentEnviroment = GameManager._eEnvriromentType.See;
                    QuestCoinsManager._instances._currentSelectedEniv = QuestCoinsManager.enivType.eSee;
                    EventManager.GameStartTrigger();
                    _screenManager.LoadScreen("GamePlayScreen");
                }
            }
            else if (item.name == "BeachEnviroment" && mcoinsPopupHidden)
            {
                SoundControll._instances.PlaySfx(0);
                if (PlayerPrefs.GetInt("Envirement6") == 0)
                {
                    if (ScoreManager.Instance.GetCoins() >= GameManager.instance._iEnviromentUnlockCost[5])
                    {
                        GameManager.instance._ChangeWaterScript.ChangeWaterTexture(2);
                        SoundControll._instances.currentSoundValue = 4;
                        // The game manager records this choice as the wooden type, while the quest
                        // manager records it as the beach type.
                        GameManager.instance._eCurrentEnviroment = GameManager._eEnvriromentType.wooden;
                        QuestCoinsManager._instances._currentSelectedEniv = QuestCoinsManager.enivType.eBeach;
                        EventManager.GameStartTrigger();
                        _screenManager.LoadScreen("GamePlayScreen");
                        ScoreManager.Instance.DeductionOfCoins(GameManager.instance._iEnviromentUnlockCost[5]);
                        PlayerPrefs.SetInt("Envirement6", 1);
                        ShowEnviromentTextValue();
                    }
                    else
                    {
                        //Popup "You do not have enough coins to buy this Enivorment"
						ActiveCoins();
                    }
                }
                else
                {
                    GameManager.instance._ChangeWaterScript.ChangeWaterTexture(2);
                    SoundControll._instances.currentSoundValue = 4;
                    GameManager.instance._eCurrentEnviroment = GameManager._eEnvriromentType.wooden;
                    QuestCoinsManager._instances._currentSelectedEniv = QuestCoinsManager.enivType.eBeach;
                    EventManager.GameStartTrigger();
                    _screenManager.LoadScreen("GamePlayScreen");
                }
            }
            else if (item.name == "NileenivEnvironment" && mcoinsPopupHidden)
            {
                SoundControll._instances.PlaySfx(0);
                if (PlayerPrefs.GetInt("Envirement7") == 0)
                {
                    if (ScoreManager.Instance.GetCoins() >= GameManager.instance._iEnviromentUnlockCost[6])
                    {
                        GameManager.instance._ChangeWaterScript.ChangeWaterTexture(6);
                        SoundControll._instances.currentSoundValue = 3;
                        GameManager.instance._eCurrentEnviroment = GameManager._eEnvriromentType.eNile;
                        QuestCoinsManager._instances._currentSelectedEniv = QuestCoinsManager.enivType.eNile;
                        EventManager.GameStartTrigger();
                        _screenManager.LoadScreen("GamePlayScreen");
                        ScoreManager.Instance.DeductionOfCoins(GameManager.instance._iEnviromentUnlockCost[6]);
                        PlayerPrefs.SetInt("Envirement7", 1);
                        ShowEnviromentTextValue();
                    }
                    else
                    {
                        //Popup "You do not have enough coins to buy this Enivorment"
						ActiveCoins();
                    }
                }
                else
                {
                    GameManager.instance._ChangeWaterScript.ChangeWaterTexture(6);
                    SoundControll._instances.currentSoundValue = 3;
                    GameManager.instance._eCurrentEnviroment = GameManager._eEnvriromentType.eNile;
                    QuestCoinsManager._instances._currentSelectedEniv = QuestCoinsManager.enivType.eNile;
                    EventManager.GameStartTrigger();
                    _screenManager.LoadScreen("GamePlayScreen");
                }
            }
            else if (item.name == "amazonenvironment" && mcoinsPopupHidden)
            {
                SoundControll._instances.PlaySfx(0);
                if (PlayerPrefs.GetInt("Envirement8") == 0)
                {
                    if (ScoreManager.Instance.GetCoins() >= GameManager.instance._iEnviromentUnlockCost[7])
                    {
                        GameManager.instance._ChangeWaterScript.ChangeWaterTexture(7);
                        SoundControll._instances.currentSoundValue = 3;
                        GameManager.instance._eCurrentEnviroment = GameManager._eEnvriromentType.eamazon;
                        QuestCoinsManager._instances._currentSelectedEniv = QuestCoinsManager.enivType.eAmazon;
                        EventManager.GameStartTrigger();
                        _screenManager.LoadScreen("GamePlayScreen");
                        ScoreManager.Instance.DeductionOfCoins(GameManager.instance._iEnviromentUnlockCost[7]);
                        PlayerPrefs.SetInt("Envirement8", 1);
                        ShowEnviromentTextValue();
                    }
                    else
                    {
                        //Popup "You do not have enough coins to buy this Enivorment"
						ActiveCoins();
                    }
                }
                else
                {
                    GameManager.instance._ChangeWaterScript.ChangeWaterTexture(7);
                    SoundControll._instances.currentSoundValue = 3;
                    GameManager.instance._eCurrentEnviroment = GameManager._eEnvriromentType.eamazon;
                    QuestCoinsManager._instances._currentSelectedEniv = QuestCoinsManager.enivType.eAmazon;
                    EventManager.GameStartTrigger();
                    _screenManager.LoadScreen("GamePlayScreen");
                }
            }
            else if (item.name == "GreatbarrierReefEnvironment" && mcoinsPopupHidden)
            {
                SoundControll._instances.PlaySfx(0);
                if (PlayerPrefs.GetInt("Envirement9") == 0)
                {
                    if (ScoreManager.Instance.GetCoins() >= GameManager.instance._iEnviromentUnlockCost[8])
                    {
                        GameManager.instance._ChangeWaterScript.ChangeWaterTexture(8);
                        SoundControll._instances.currentSoundValue = 3;
                        GameManager.instance._eCurrentEnviroment = GameManager._eEnvriromentType.egreatBarrierReef;
                        QuestCoinsManager._instances._currentSelectedEniv = QuestCoinsManager.enivType.eGreatBarrierReef;
                        EventManager.GameStartTrigger();
                        _screenManager.LoadScreen("GamePlayScreen");
                        ScoreManager.Instance.DeductionOfCoins(GameManager.instance._iEnviromentUnlockCost[8]);
                        PlayerPrefs.SetInt("Envirement9", 1);
                        ShowEnviromentTextValue();
                    }
                    else
                    {
                        //Popup "You do not have enough coins to buy this Enivorment"
						ActiveCoins();
                    }
                }
                else
                {
                    GameManager.instance._ChangeWaterScript.ChangeWaterTexture(8);
                    SoundControll._instances.currentSoundValue = 3;
                    GameManager.instance._eCurrentEnviroment = GameManager._eEnvriromentType.egreatBarrierReef;
                    QuestCoinsManager._instances._currentSelectedEniv = QuestCoinsManager.enivType.eGreatBarrierReef;
                    EventManager.GameStartTrigger();
                    _screenManager.LoadScreen("GamePlayScreen");
                }
            }
            // Back sits outside the environment chain and does not depend on the popup flag.
            if (item.name == "Back")
            {
                SoundControll._instances.PlaySfx(0);
                // A stored back target of GamePlayScreen is swapped for MainMenuScreen, so leaving
                // this screen never goes straight into play.
                if (GameManager.instance._LoadBackScreen == "GamePlayScreen")
                {
                    GameManager.instance._LoadBackScreen = "MainMenuScreen";
                }
                _screenManager.LoadScreen(GameManager.instance._LoadBackScreen);
                // The target is cleared after use, so whichever screen opens this one must set
                // _LoadBackScreen first; the main menu does so before loading this screen.
                GameManager.instance._LoadBackScreen = null;
                
            }
            if (item.name == "TrophiesAndCollectionsButton")
            {
                SoundControll._instances.PlaySfx(0);
               
                _screenManager.LoadScreen("CollectionAndTrophiesGUIItems");
                ActiveEnv._instances.DeactiveObject();
            }
        }
    }
    /// <summary>
    /// Redraws the price labels. For i from 1 to the label count it reads key "Envirement"+i and
    /// writes label i-1 from cost i-1. For i = 3, a stored 0 gives label 2 the cost at index 2
    /// followed by "Coins" with no space, such as "500Coins". Any non-zero value blanks the label.
    /// The cost array must be at least as long as the label array.
    /// </summary>
    void ShowEnviromentTextValue()
    {
        for(int i =1;i<=_EnviromentGuitext.Length;i++)
	    {
	        if(PlayerPrefs.GetInt("Envirement"+i)==0)
		    {
		        _EnviromentGuitext[i - 1].text = GameManager.instance._iEnviromentUnlockCost[i - 1] +"Coins";
		    }
		    else
		    {
		        _EnviromentGuitext[i-1].text = string.Empty ;
		    }
	    }
    }
    

    public void DeActiveCoins()
    {
        // Hiding every popup element and then setting the flag re-enables the environment buttons.
        for (int i = 0; i < _coinsPurcahsePopUp.Length; i++)
        {
            _coinsPurcahsePopUp[i].active = false;
        }
        mcoinsPopupHidden = true;
    }
    /// <summary>
    /// Shows every popup element and clears the flag, which makes OnSelectedEvent ignore the
    /// environment buttons. No, Yes, Back and the trophies button still respond.
    /// </summary>
    public void ActiveCoins()
    {
        for (int i = 0; i < _coinsPurcahsePopUp.Length; i++)
        {
            _coinsPurcahsePopUp[i].active = true;
        }
        mcoinsPopupHidden = false;
    }
    /// <summary>
    /// Hardware back runs the same steps as the 'Back' item: click sound, GamePlayScreen swapped
    /// for MainMenuScreen, load, then clear the stored target.
    /// </summary>
    public override void OnBackButton()
    {
        SoundControll._instances.PlaySfx(0);
        if (GameManager.instance._LoadBackScreen == "GamePlayScreen")
        {
            GameManager.instance._LoadBackScreen = "MainMenuScreen";
        }
        _screenManager.LoadScreen(GameManager.instance._LoadBackScreen);
        GameManager.instance._LoadBackScreen = null;
    }
}
