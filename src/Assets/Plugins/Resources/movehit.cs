/*
 * Lets the player drag the GUITexture t1 sideways with the left mouse button, measuring x as a
 * fraction of screen width; the offset saved on press keeps the grabbed point under the cursor
 * rather than snapping t1's position to it, and releasing the button anywhere ends the drag.
 */
using UnityEngine;

public class movehit : MonoBehaviour {
	
	
	public GUITexture t1;
	private float grabOffset;
	private float newMousePos ;
	private bool mbDragging;
	
	
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	if(Input.GetMouseButtonDown(0) && t1.HitTest(Input.mousePosition))
	{
	newMousePos = Input.mousePosition.x / Screen.width;
	grabOffset =  Input.mousePosition.x / Screen.width - t1.transform.position.x;
	mbDragging = true;
	}
	
	if(Input.GetMouseButton(0) && mbDragging)
	{
	newMousePos = Input.mousePosition.x / Screen.width;
	t1.transform.position = new Vector3(newMousePos - grabOffset , t1.transform.position.y , t1.transform.position.z);
	}
	
	if(Input.GetMouseButtonUp(0))
	{
	mbDragging = false;
	}
	}
}
