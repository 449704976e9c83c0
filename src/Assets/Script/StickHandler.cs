using UnityEngine;

// The fishing rod: once the player touches the water in a round, the power bar runs while the touch
// is held and the line is cast on release; the reel shows once the line is in the water.
public class StickHandler : MonoBehaviour
{
	public static StickHandler instance;

	private bool mbLineCast;

	void Awake()
	{
		instance = this;
		EventManager.GameStart += StickReset;
	}

	void Update()
	{
		if (mbLineCast || !GuiItemButtonManager.instance.mbIsclicked || GameManager.instance._CurrentameState != GameManager._GameState.Running)
		{
			return;
		}
		if (Input.GetMouseButton(0))
		{
			GameManager.instance.PowerBarActivation();
		}
		else
		{
			GameManager.instance.PowerBarDeActivation();
			GameManager.instance.GenerateThread();
			mbLineCast = true;
		}
	}

	public void EnableReel()
	{
		GameManager.instance._Reel.SetActive(true);
	}

	public void StickReset()
	{
		mbLineCast = false;
		GameManager.instance._Reel.SetActive(false);
	}
}
