/*
 * Exposes the most recently awakened GUIManager through a static field and holds a GUI state
 * value; the component disables itself in Awake.
 */
using UnityEngine;


public class GUIManager : MonoBehaviour {
    public GuiState _GuiState;

    public static GUIManager instance;

    void Awake() {
        instance = this;
        enabled = false;
    }

    // Use this for initialization
    void Start() {
    }

    public enum GuiState {
        HomeScreen,
        GamePlay,
        Pause,
        GameOver,
        classic,
        versus,
        Store,
        multiplierSelection,
        selctPowerUp
    }
}
