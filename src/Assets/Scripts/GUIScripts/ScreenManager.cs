using UnityEngine;

// Shows one screen at a time, loaded by name from its screen prefabs.
public class ScreenManager : MonoBehaviour
{
	public GameObject[] _screens;
	public string _firstScreen;

	private GUIItemsManager mCurrentScreen;
	private GameObject mNextScreen;
	private bool mbClosing;

	void Start()
	{
		if (!string.IsNullOrEmpty(_firstScreen))
		{
			LoadScreen(_firstScreen);
		}
	}

	// The current screen exits, is destroyed, and then the screen of that name shows.
	public void LoadScreen(string psScreenName)
	{
		GameObject screen = null;
		foreach (GameObject prefab in _screens)
		{
			if (prefab.name == psScreenName)
			{
				screen = prefab;
			}
		}
		if (screen == null)
		{
			Debug.Log("ScreenManager: no screen named " + psScreenName);
			return;
		}
		mNextScreen = screen;
		ExitCurrentScreen();
	}

	// The current screen exits, then this manager goes too.
	public void closeScreenManager()
	{
		mbClosing = true;
		mNextScreen = null;
		ExitCurrentScreen();
	}

	private void ExitCurrentScreen()
	{
		if (mCurrentScreen == null)
		{
			OnScreenExited();
		}
		else
		{
			mCurrentScreen.onExitCompleteCallBack = OnScreenExited;
			mCurrentScreen.State = eGUI_ITEMS_MANAGER_STATE.Exiting;
		}
	}

	private void OnScreenExited()
	{
		if (mCurrentScreen != null)
		{
			Destroy(mCurrentScreen.gameObject);
		}
		mCurrentScreen = null;
		if (mbClosing)
		{
			Destroy(gameObject);
		}
		else if (mNextScreen != null)
		{
			GameObject screen = (GameObject)Instantiate(mNextScreen);
			screen.name = mNextScreen.name;
			mNextScreen = null;
			mCurrentScreen = screen.GetComponent<GUIItemsManager>();
			mCurrentScreen._screenManager = this;
		}
	}
}
