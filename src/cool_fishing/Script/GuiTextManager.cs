using UnityEngine;

/// <summary>
/// Rewrites the labels every frame for the selected screen. The None type leaves them untouched.
/// </summary>
public class GuiTextManager:MonoBehaviour
{ 
    // This is an public enum type for Displaying a text on texture-> made public enum datatype
     public enum _ScreenType
    {
        None,
        GamePlay,
        GameOver,
        ToolBox
    };
     
     public GUIText[] _DisplayText; //Reference of GUITExt component. 
     public _ScreenType _CurrentScreen; //Reference of public enum _ScreenType;
     GameManager mGameManagervar;

     void Start()
     {
         mGameManagervar = GameManager.instance;
     }
    void Update()
    {
        TextAssignMent();
    }

    /// <summary>
    /// Each time we called this function we assign a value to GUI Text.
    /// </summary>
    void TextAssignMent()
    {
        switch (_CurrentScreen)
        {
            case _ScreenType.GamePlay :
                {
                    // A zero distance shows a blank label instead of "0".
                    if (mGameManagervar._LineDistence == 0.0f)
                    { 
                        _DisplayText[0].text = string.Empty;
                    }
                    else
                    {
                        _DisplayText[0].text = mGameManagervar._LineDistence.ToString();
                    }
                }
                break;
            case _ScreenType.GameOver:
                {
					// Needs at least three labels on the game-over screen.
					_DisplayText[0].text = GameManager.instance._StoreFishName;
                    // F2 rounds to two decimals, so 3.456 shows as "3.46  Kg".
                    _DisplayText[1].text = mGameManagervar._StoreFishWeight.ToString("F2") + "  Kg";
                    _DisplayText[2].text = mGameManagervar._StoredMAxFishWeight.ToString("F2") + "  Kg";
                }
                break;
            case _ScreenType.ToolBox:
                {
                    _DisplayText[0].text = ScoreManager.Instance.GetCoins().ToString();
                }
                break;
        }
    }

}
