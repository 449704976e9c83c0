/*
 * Init collects the child GUIItems and MenuItemEntryAnims and starts the entry slide, which sets
 * Settled once every animation reports it has stopped moving; without Init or a State change the
 * screen never settles and takes no input. Setting State to Exiting runs the exit slide, then
 * OnExitAnimationCompleted and onExitCompleteCallBack, which ScreenManager sets so it can destroy
 * the screen. Subclasses react through the four virtual hooks.
 */
using UnityEngine;
using System.Collections;

public enum eGUI_ITEMS_MANAGER_STATE
{
	Entering,
	Settled,
	Exiting
}

// A screen: its child GUIItems slide in, take taps and the back key while the screen is settled, and slide out.
public class GUIItemsManager : MonoBehaviour
{
	public delegate void ExitCompleteCallBack();

	public ScreenManager _screenManager;
	public eGUI_ITEMS_MANAGER_STATE meState = eGUI_ITEMS_MANAGER_STATE.Entering;
	public ExitCompleteCallBack onExitCompleteCallBack;

	private GUIItem[] mItems = new GUIItem[0];
	private MenuItemEntryAnim[] mAnims = new MenuItemEntryAnim[0];
	private GUIItem mPressedItem;

	public eGUI_ITEMS_MANAGER_STATE State
	{
		get { return meState; }
		set
		{
			// A second Exiting request is dropped, so the exit slide and its callback run only
			// once; any other value is stored as given.
			if (value == eGUI_ITEMS_MANAGER_STATE.Exiting && meState != eGUI_ITEMS_MANAGER_STATE.Exiting)
			{
				meState = value;
				StartCoroutine(PlayAnimations(true));
			}
			else if (value != eGUI_ITEMS_MANAGER_STATE.Exiting)
			{
				meState = value;
			}
		}
	}

	public void Init()
	{
		mItems = GetComponentsInChildren<GUIItem>(true);
		mAnims = GetComponentsInChildren<MenuItemEntryAnim>(true);
		meState = eGUI_ITEMS_MANAGER_STATE.Entering;
		StartCoroutine(PlayAnimations(false));
	}

	void Update()
	{
		checkUserButtonInput();
	}

	public void checkUserButtonInput()
	{
		if (meState != eGUI_ITEMS_MANAGER_STATE.Settled)
		{
			mPressedItem = null;
			return;
		}
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			OnBackButton();
		}
		if (Input.GetMouseButtonDown(0))
		{
			mPressedItem = ItemAt(Input.mousePosition);
			if (mPressedItem != null)
			{
				mPressedItem.Pressed(true);
			}
		}
		if (Input.GetMouseButtonUp(0) && mPressedItem != null)
		{
			GUIItem item = mPressedItem;
			mPressedItem = null;
			item.Pressed(false);
			// A tap counts only if the release lands on the item that was pressed, so sliding off
			// the button before letting go cancels it.
			if (ItemAt(Input.mousePosition) == item)
			{
				OnSelectedEvent(item);
			}
		}
	}

	private GUIItem ItemAt(Vector3 pPosition)
	{
		foreach (GUIItem item in mItems)
		{
			if (item != null && item.IsHit(pPosition))
			{
				return item;
			}
		}
		return null;
	}

	private IEnumerator PlayAnimations(bool pbExit)
	{
		float fStartTime = Time.time;
		bool bPlaying = true;
		while (bPlaying)
		{
			// If the state leaves Entering before the slide ends, the entry run stops without
			// setting Settled or calling OnEntryAnimationCompleted.
			if (!pbExit && meState != eGUI_ITEMS_MANAGER_STATE.Entering)
			{
				yield break;
			}
			bPlaying = false;
			foreach (MenuItemEntryAnim anim in mAnims)
			{
				// Time is measured from the coroutine's start; Slide stays true while its item
				// still moves, e.g. with _duration 0.3 until 0.3 s have passed, and the loop waits
				// a frame while any is true.
				if (anim != null && anim.Slide(Time.time - fStartTime, pbExit))
				{
					bPlaying = true;
				}
			}
			if (bPlaying)
			{
				yield return null;
			}
		}
		if (pbExit)
		{
			OnExitAnimationCompleted();
			if (onExitCompleteCallBack != null)
			{
				onExitCompleteCallBack();
			}
		}
		else
		{
			meState = eGUI_ITEMS_MANAGER_STATE.Settled;
			OnEntryAnimationCompleted();
		}
	}

	public virtual void OnSelectedEvent(GUIItem item)
	{
	}

	public virtual void OnBackButton()
	{
	}

	public virtual void OnEntryAnimationCompleted()
	{
	}

	public virtual void OnExitAnimationCompleted()
	{
	}
}
