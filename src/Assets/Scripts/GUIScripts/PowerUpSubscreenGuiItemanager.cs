/*
 * A power-up subscreen that starts exiting as soon as its entry animation finishes, with
 * managerExitCallBack as the exit callback; that callback destroys the GameObject, after a
 * one-second wait when _questcom is true, otherwise at once.
 */
using UnityEngine;
using System.Collections;

public class PowerUpSubscreenGuiItemanager : GUIItemsManager {
    public bool _questcom = false;
    // Use this for initialization
    void Start() {
        Init();
    }

    // Update is called once per frame
    void Update() {
    }

    public override void OnEntryAnimationCompleted() {
        onExitCompleteCallBack = managerExitCallBack;
        State = eGUI_ITEMS_MANAGER_STATE.Exiting;
    }

    private void managerExitCallBack() {
        if (_questcom) {
            StartCoroutine(WaitandDestroy());
        }
        else{
            Destroy(gameObject);
        }
        
    }

    IEnumerator WaitandDestroy() {
        // WaitForSeconds counts scaled game time, so a zero time scale holds off the destroy.
        yield return new WaitForSeconds(1);
        Destroy(gameObject);
    }
}
