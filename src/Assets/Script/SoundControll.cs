/*
 * Plays effects and music through three audio sources and checks the PlayerPrefs flags on each
 * call. Start silences the looping reel source and then plays it. Start then picks track 0 through
 * currentSoundValue.
 */
using UnityEngine;

// The game's sounds: effects (0 click, 1 splash, 2 coin, 3 game over) and the music of the place
// (0 menu, 1-6 places), each switched off through PlayerPrefs VolumeValue / SFXVolumeValue (0 = on).
public class SoundControll : MonoBehaviour
{
	public static SoundControll _instances;
	public AudioSource _sfxAudioSource;
	public AudioSource _bgAudioSource;
	public AudioSource _wheelAudioSource;
	public AudioClip[] _sfxClips;
	public AudioClip[] _bgClips;

	/// <summary>
	/// Starts at -1, so Start's first assignment of 0 counts as a change and the menu music plays.
	/// </summary>
	private int mCurrentSoundValue = -1;

	public int currentSoundValue
	{
		get { return mCurrentSoundValue; }
		set
		{
			if (value != mCurrentSoundValue)
			{
				PlayBgSound(value);
			}
		}
	}

	void Awake()
	{
		_instances = this;
	}

	void Start()
	{
		_wheelAudioSource.volume = 0f;
		_wheelAudioSource.Play();
		currentSoundValue = 0;
	}

	public void PlaySfx(int piSound)
	{
		if (PlayerPrefs.GetInt("SFXVolumeValue") == 0)
		{
			_sfxAudioSource.PlayOneShot(_sfxClips[piSound]);
		}
	}

	public void PlayBgSound(int piSound)
	{
		// The index and clip are stored even while music is off, so AudioListnerPlay(true) later
		// plays this track.
		mCurrentSoundValue = piSound;
		_bgAudioSource.clip = _bgClips[piSound];
		if (PlayerPrefs.GetInt("VolumeValue") == 0)
		{
			_bgAudioSource.Play();
		}
	}

	public void AudioListnerPlay(bool pbMusic)
	{
		if (pbMusic)
		{
			PlayerPrefs.SetInt("VolumeValue", 0);
			_bgAudioSource.Play();
		}
		else
		{
			PlayerPrefs.SetInt("SFXVolumeValue", 0);
		}
	}

	public void AudioListnerStop(bool pbMusic)
	{
		if (pbMusic)
		{
			PlayerPrefs.SetInt("VolumeValue", 1);
			_bgAudioSource.Stop();
		}
		else
		{
			PlayerPrefs.SetInt("SFXVolumeValue", 1);
		}
	}
}
