using UnityEngine;

// One control that turns a setting on and off: a press reaches the screen under the name of the action
// that fits the current state (_onName while on, _offName while off), and the control shows the state.
public class GUIToggleButton : GUIItemButton
{
	public string _prefsKey = "VolumeValue";
	public string _onName = "soundoff";
	public string _offName = "soundon";
	public Texture2D _texOn;
	public Texture2D _texOff;

	void Update()
	{
		bool bOn = PlayerPrefs.GetInt(_prefsKey) == 0;
		name = bOn ? _onName : _offName;
		_texNormalState = bOn ? _texOn : _texOff;
		guiTexture.texture = _texNormalState;
	}
}
