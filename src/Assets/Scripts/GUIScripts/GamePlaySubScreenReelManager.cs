/*
 * Runs the base GUI item setup on Start; its selection handler takes no action on any item.
 */
using UnityEngine;

public class GamePlaySubScreenReelManager : GUIItemsManager {
    // Use this for initialization
    void Start() {
        Init();
    }

    public override void OnSelectedEvent(GUIItem item) {
        if (_screenManager != null) {
            
            
        }
    }
}
