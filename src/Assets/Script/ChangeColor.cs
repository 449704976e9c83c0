using UnityEngine;

public class ChangeColor : MonoBehaviour {
	public	float alphaValue;
	public float _speed;
	GUITexture mMyTransForm;
	float mtime;
	float a1;
	// Use this for initialization
	void Start () {
		mMyTransForm = guiTexture;
		mtime = Time.time;
		a1 = mMyTransForm.color.a;
	}
}
