/*
 * Records the start time and the starting alpha of the attached GUITexture.
 */
using UnityEngine;

public class ChangeColor : MonoBehaviour {
	public	float alphaValue;
	public float _speed;
	GUITexture mMyGuiTexture;
	float mtime;
	float mStartAlpha;
	// Use this for initialization
	void Start () {
		mMyGuiTexture = guiTexture;
		mtime = Time.time;
		mStartAlpha = mMyGuiTexture.color.a;
	}
}
