/*
 * Manages the tutorial screen: the "Back" item and the hardware back button both play sound effect
 * 0 and load MainMenuScreen, and any other item is ignored.
 */
using UnityEngine;

public class TutorialManager : GUIItemsManager
{
    void Start()
    {
        Init();
    }

    public override void OnSelectedEvent(GUIItem item)
    {
        if (_screenManager != null)
        {
            if (item.name == "Back")
            {
                SoundControll._instances.PlaySfx(0);
                _screenManager.LoadScreen("MainMenuScreen");
            }
        }
    }

    /// <summary>
    /// Unlike OnSelectedEvent, this runs without checking _screenManager for null.
    /// </summary>
    public override void OnBackButton()
    {
        SoundControll._instances.PlaySfx(0);
        _screenManager.LoadScreen("MainMenuScreen");
    }
}
