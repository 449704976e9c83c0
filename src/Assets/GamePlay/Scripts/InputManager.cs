using UnityEngine;
using UnityEngine.UI;

public class InputManager : MonoBehaviour {
	public static InputManager instance;
	public GameObject _GuiPressedRect;
	// Use this for initialization
	void Start () {
		// Registers the singleton, then disables the component so Update never runs.
		instance = this;
		this.enabled=false;
	}
	
	// Update is called once per frame
	void Update () {
		
	}

}
