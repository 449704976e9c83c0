/*
 * A placeholder screen that ignores item selection and loads the gameplay screen as soon as its
 * entry animation finishes.
 */
using UnityEngine;

public class EmptyScreenGuiItemManager : GUIItemsManager {
    // Use this for initialization
    void Start() {
        Init();
    }

    public override void OnSelectedEvent(GUIItem item) {
        if (_screenManager != null) {
        }
    }

    public override void OnEntryAnimationCompleted() {
        _screenManager.LoadScreen("GamePlayScreen");
    }

    public override void OnExitAnimationCompleted() { }
}
