/*
 * Runs the settings screen: Awake sets the music and sound effect toggle icons from saved
 * PlayerPrefs values, and item selection routes toggle and navigation items by name to
 * SoundControll or the screen manager. Both the Back item and the hardware back button return to
 * the main menu.
 */
using UnityEngine;

public class SettingScreenGuiItemManager : GUIItemsManager
{
	public GUIToggleButton _bBGSoundButton;
	public GUIToggleButton _bSFXSoundButton;
	public Texture2D _tMusicOffTexture,_tMusicOnTexture;

	private void Awake()
	{
		// A stored 0, also what GetInt returns for a missing key, shows the on icon; any other
		// value shows the off icon.
		if (PlayerPrefs.GetInt("VolumeValue") == 0)
		{
			_bBGSoundButton.guiTexture.texture = _tMusicOnTexture;
		}
		else
		{
			_bBGSoundButton.guiTexture.texture = _tMusicOffTexture;
		}
		if (PlayerPrefs.GetInt("SFXVolumeValue") == 0)
		{
			_bSFXSoundButton.guiTexture.texture = _tMusicOnTexture;
		}
		else
		{
			_bSFXSoundButton.guiTexture.texture = _tMusicOffTexture;
		}
	}
	void Start()
	{
		Init();
	}
	
	public override void OnSelectedEvent(GUIItem item)
	{
		if (_screenManager != null)
		{
			// The bool argument separates the sound pair (true) from the sfx pair (false).
			if (item.name == "soundon")
			{
				SoundControll._instances.AudioListnerPlay(true);
			}
			else if (item.name == "soundoff")
			{
				SoundControll._instances.AudioListnerStop(true);
			}

			if (item.name == "sfxon")
			{
				SoundControll._instances.AudioListnerPlay(false);
			}
			else if (item.name == "sfxoff")
			{
				SoundControll._instances.AudioListnerStop(false);
			}

			if (item.name == "Back")
			{
				SoundControll._instances.PlaySfx(0);
				_screenManager.LoadScreen("MainMenuScreen");
			}

			if (item.name=="PushOn")
			{
				SoundControll._instances.PlaySfx(0);
			}

			if (item.name == "PushOff")
			{
				SoundControll._instances.PlaySfx(0);
			}
		}
	}

    public override void OnBackButton()
    {
        SoundControll._instances.PlaySfx(0);
        _screenManager.LoadScreen("MainMenuScreen");
    }

}
