using UnityEngine;
using System.Collections.Generic;

// A selectable element of a screen, tapped through its GUITexture's hit test.
public class GUIItem : MonoBehaviour
{
	private static List<GUIItem> sItems = new List<GUIItem>();

	// Whether a touch at this screen point lands on any shown item of any screen.
	public static bool IsAnyHit(Vector3 pPosition)
	{
		foreach (GUIItem item in sItems)
		{
			if (item.IsHit(pPosition))
			{
				return true;
			}
		}
		return false;
	}

	void OnEnable()
	{
		sItems.Add(this);
	}

	void OnDisable()
	{
		sItems.Remove(this);
	}

	public virtual bool IsHit(Vector3 pPosition)
	{
		return guiTexture != null && guiTexture.HitTest(pPosition);
	}

	public virtual void Pressed(bool pbDown)
	{
	}
}
