/*
 * Scales the GUIText font by screen width over 480, so 960 pixels doubles it; with both flags set
 * it scales twice.
 */
using UnityEngine;

public class ResizeText : MonoBehaviour {

	public GUIText _coinstext;
	public bool _check;
	public bool _coinsText;

	void Start () {
	if(_check)
	{
	guiText.fontSize = guiText.fontSize * Screen.width / 480;
	}
	if(_coinsText)
	{
		guiText.fontSize = (int)(((float)Screen.width/480) * guiText.fontSize);
	}
	}
}
