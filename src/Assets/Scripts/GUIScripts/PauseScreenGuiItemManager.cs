/*
 * Handles pause menu buttons by item name: resume, return to the main menu, or go to environment
 * selection. Both exit paths destroy any active rope, fire the home event, hide and reset the
 * strength bars and reset input before switching screens. The hardware back button behaves like
 * resume.
 */
using UnityEngine;

public class PauseScreenGuiItemManager : GUIItemsManager {
    void Start() {
        Init();
    }

    public override void OnSelectedEvent(GUIItem item) {
        if (item.name == "ResumeButton") {
            SoundControll._instances.PlaySfx(0);
            EventManager.ResumeTrigger();
        }
        if (item.name == "MainMenuButton") {
            SoundControll._instances.PlaySfx(0);
            // RopeScript._instances may be null, so Destroy is only called when an instance
            // exists.
            if (RopeScript._instances != null)
            {
                RopeScript._instances.Destroy();
            }
            EventManager.HomeTrigger();
            GameManager.instance._strengthbar.DeActiveFishBar();
            GameManager.instance._strengthbar.DeActiveLineBar();
            GameManager.instance._strengthbar.Reset();
            Inputcontroll.instances.Reset();
            _screenManager.LoadScreen("MainMenuScreen");
        }
        if (item.name == "MapButon")
        {
            SoundControll._instances.PlaySfx(0);
            if (RopeScript._instances != null)
            {
                RopeScript._instances.Destroy();
            }
            EventManager.HomeTrigger();
            GameManager.instance._strengthbar.DeActiveFishBar();
            GameManager.instance._strengthbar.DeActiveLineBar();
            GameManager.instance._strengthbar.Reset();
            // Stores the gameplay screen as the back target before environment selection is
            // loaded.
            GameManager.instance._LoadBackScreen = "GamePlayScreen";
            Inputcontroll.instances.Reset();
            _screenManager.LoadScreen("EnviromentSelectionScreen");

            // Background track 0 is started after the screen load request.
            SoundControll._instances.PlayBgSound(0);

        }
    }

    public override void OnBackButton() {
        SoundControll._instances.PlaySfx(0);
        EventManager.ResumeTrigger();
    }
}
