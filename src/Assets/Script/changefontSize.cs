using UnityEngine;

public class changefontSize : MonoBehaviour {
	
	public GUIText _t1;
	public int _currentfontSize;
	
	
	// Use this for initialization
	void Start () {
	
	transform.guiText.fontSize = GetHeight(_currentfontSize);
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	private int GetHeight(float value)
    {
        // Scales against a 480-high reference: 20 at 960 high gives 40.
        float h = value * 100 / 480;
        return (int)((Screen.height * h) / 100);
    }  
}
