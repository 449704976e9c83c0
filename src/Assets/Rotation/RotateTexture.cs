/*
 * Draws a texture through the immediate-mode GUI as a rectangle centred on the object's local x
 * and y. A left-button drag that starts inside the rectangle spins it about its centre, and the
 * component also runs in edit mode.
 */
using UnityEngine;

[ExecuteInEditMode]
public class RotateTexture : MonoBehaviour {
	public Vector2 size = new Vector2(128,128);
	public Texture2D texture;
	float angle =0;
	private Vector2 pos = new Vector2(0,0);
	Rect rect ;
	Vector2 pivot;
	bool rotating = false;
	float initialMouseAngle;

	void Start () {
		UpdateSettings();
	}

	void UpdateSettings()
	{
		// In the editor this runs on every GUI pass, so edits to the transform or size show at
		// once.
		pos = new Vector2(transform.localPosition.x , transform.localPosition.y);
		rect = new Rect(pos.x - size.x * .5f, pos.y - size.y*.5f, size.x, size.y);
		pivot = new Vector2 (rect.xMin + rect.width * .5f, rect.yMin + rect.height * .5f);
	}
	
	void OnGUI () {
		if (Application.isEditor)UpdateSettings();
		Vector2 mousePos = (Vector2)Input.mousePosition;
		// GUI coordinates grow downward, so the screen mouse y is flipped before the hit test.
		mousePos.y = Screen.height - mousePos.y;
		if (Input.GetMouseButtonDown(0) && rect.Contains(mousePos)){
			Vector2 offset = mousePos - pivot;
			// Storing the pointer angle minus the current angle stops a jump on press: at 30° with
			// the pointer at 90° this holds 60°, and moving the pointer to 120° gives 60°.
			initialMouseAngle = Mathf.Atan2(offset.y, offset.x) - angle * Mathf.Deg2Rad;
			rotating = true;
		}
		else if (Input.GetMouseButton(0)&rotating){
			Vector2 offset = mousePos - pivot;
			angle = (Mathf.Atan2(offset.y, offset.x) - initialMouseAngle) * Mathf.Rad2Deg;
		}
		else if (Input.GetMouseButtonUp(0)) {
			rotating = false;
		}
		// The matrix is saved and restored so the rotation applies only to this texture.
		Matrix4x4 rotationMatrix = GUI.matrix;
		GUIUtility.RotateAroundPivot (angle, pivot);
		GUI.DrawTexture(rect,texture);
		GUI.matrix = rotationMatrix;
	}
}
