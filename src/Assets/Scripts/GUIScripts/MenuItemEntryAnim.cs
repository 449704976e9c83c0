using UnityEngine;

// The short slide of a GUI item into place when its screen enters; its screen waits for it.
public class MenuItemEntryAnim : MonoBehaviour
{
	public Vector3 _offset = new Vector3(0f, -0.2f, 0f);
	public float _duration = 0.3f;

	private bool mbHomeKept;
	private Vector3 mHome;

	// Places the item for the given time into the screen's entry (or exit) and says whether it still moves.
	public bool Slide(float pfTime, bool pbExit)
	{
		if ((this is MenuItemExitAnim) != pbExit)
		{
			return false;
		}
		if (!mbHomeKept)
		{
			mHome = transform.position;
			mbHomeKept = true;
		}
		float fProgress = Mathf.Clamp01(pfTime / _duration);
		if (pbExit)
		{
			transform.position = Vector3.Lerp(mHome, mHome + _offset, fProgress);
		}
		else
		{
			transform.position = Vector3.Lerp(mHome + _offset, mHome, fProgress);
		}
		return fProgress < 1f;
	}
}
