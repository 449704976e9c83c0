/*
 * Pressing and releasing swaps the GUITexture's texture. Disabling tints the button with
 * _disabledColor and makes IsHit false, so GUIItemsManager.ItemAt and GUIItem.IsAnyHit pass over
 * it.
 */
using UnityEngine;

// A button of a screen: shows its normal and selected textures, and ignores taps while disabled.
public class GUIItemButton : GUIItem
{
	public Texture2D _texNormalState;
	public Texture2D _texHoverState;
	public Texture2D _texSelectedState;
	public Texture2D _texDisabledState;
	public Color _disabledColor = new Color(0.25f, 0.25f, 0.25f, 0.5f);

	private bool mbDisabled;
	private Color mNormalColor;

	public bool IsDisabled
	{
		get { return mbDisabled; }
	}

	public void setDisabled(bool pbDisabled)
	{
		if (pbDisabled && !mbDisabled)
		{
			// The colour is saved only on the change from enabled to disabled, so a second disable
			// call keeps the original colour instead of storing the grey.
			mNormalColor = guiTexture.color;
		}
		if (pbDisabled != mbDisabled)
		{
			guiTexture.color = pbDisabled ? _disabledColor : mNormalColor;
		}
		mbDisabled = pbDisabled;
		if (_texDisabledState != null)
		{
			guiTexture.texture = pbDisabled ? _texDisabledState : _texNormalState;
		}
	}

	public override bool IsHit(Vector3 pPosition)
	{
		return !mbDisabled && base.IsHit(pPosition);
	}

	public override void Pressed(bool pbDown)
	{
		Texture2D texture = pbDown ? _texSelectedState : _texNormalState;
		if (texture != null)
		{
			guiTexture.texture = texture;
		}
	}
}
