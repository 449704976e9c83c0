/*
 * Treats a press and release of the left mouse button on the same named 3D button as a click. Each
 * button is found by a ray cast from the camera "CollectionCam2(Clone)". A click hides that button
 * and stores 2 in a PlayerPrefs key for that area. CollectionGui3dTextManager reads these same
 * keys.
 */
using UnityEngine;

public class CheckButtonClickHandler : MonoBehaviour {

	private RaycastHit hit;
	private Ray ray;
	private Camera mcam;

	private bool mbIsButtonPressed;
	private bool mbCompleteButtonPressed;
	
	string sPressedObjectName;
	// Start is called before the first frame update
	void Start () 
	{
		// GameObject.Find runs once and returns null if no object has that name, so the camera
		// object must exist before Start or this line throws.
		mcam = GameObject.Find("CollectionCam2(Clone)").transform.camera;
	}
		
	// Update is called once per frame
	void Update () 
	{
		// A new press is taken only while no earlier press is pending, and only hits within 100
		// units count.
		if (Input.GetMouseButtonDown(0) && !mbIsButtonPressed)
		{
			ray = mcam.ScreenPointToRay(Input.mousePosition);	// we have to convert the 2d gui space into 3d gui space
			if (Physics.Raycast(ray, out hit, 100)) 
			{
				if (hit.transform.name == "PondCollect")    // each PondCollect is the name of the object in the 3D GUI 
				{
					sPressedObjectName = "PondCollect";
					mbIsButtonPressed = true;
				}
				else if (hit.transform.name == "LakeCollect")   
				{
					sPressedObjectName = "LakeCollect";
					mbIsButtonPressed = true;
				}
				else if (hit.transform.name == "RiverCollect")   
				{
					sPressedObjectName = "RiverCollect";
					mbIsButtonPressed = true;
				}
				else if (hit.transform.name == "BeachCollect")   
				{
					sPressedObjectName = "BeachCollect";
					mbIsButtonPressed = true;
				}
				else if (hit.transform.name == "SeaCollect")   
				{
					sPressedObjectName = "SeaCollect";
					mbIsButtonPressed = true;
				}
				else if (hit.transform.name == "DeepSeaCollect")   
				{
					sPressedObjectName = "DeepSeaCollect";
					mbIsButtonPressed = true;
				}
			}			
		}
		
		// The release must hit the same name that was recorded on press; releasing over a
		// different object falls through to the final else.
		if (Input.GetMouseButtonUp(0) && mbIsButtonPressed)
		{
			ray = mcam.ScreenPointToRay(Input.mousePosition);	// we have to convert the 2d gui space into 3d gui space
			if (Physics.Raycast(ray, out hit, 100)) 
			{
				if (hit.transform.name == "PondCollect" && sPressedObjectName == "PondCollect" )
				{ 
					mbIsButtonPressed = false;	    
					hit.transform.gameObject.SetActive(false);
					// The stored key names differ from the button names and must match what other
					// code reads, for example "BeachdCollection" and "DeepCollection".
					PlayerPrefs.SetInt("PondCollection",2);
				}
				else if (hit.transform.name == "BeachCollect" && sPressedObjectName == "BeachCollect")
				{ 
					mbIsButtonPressed = false;	    
					hit.transform.gameObject.SetActive(false);
					PlayerPrefs.SetInt("BeachdCollection",2);
				}
				else if (hit.transform.name == "LakeCollect" && sPressedObjectName == "LakeCollect")
				{ 
					mbIsButtonPressed = false;	    
					hit.transform.gameObject.SetActive(false);
					PlayerPrefs.SetInt("LakeCollection",2);
				}
				else if (hit.transform.name == "RiverCollect" && sPressedObjectName == "RiverCollect")
				{ 
					mbIsButtonPressed = false;	    
					hit.transform.gameObject.SetActive(false);
					PlayerPrefs.SetInt("RiverCollection",2);
				}
				else if (hit.transform.name == "SeaCollect" && sPressedObjectName == "SeaCollect" )
				{
					mbIsButtonPressed = false;	    
					hit.transform.gameObject.SetActive(false);
					PlayerPrefs.SetInt("SeaCollection",2);
				}
				else if (hit.transform.name == "DeepSeaCollect" && sPressedObjectName == "DeepSeaCollect")
				{
					mbIsButtonPressed = false;	    
					hit.transform.gameObject.SetActive(false);
					PlayerPrefs.SetInt("DeepCollection",2);
				}
				else 
				{
					sPressedObjectName = null;
					mbIsButtonPressed = false;
				}
			}
			// The pending flag is cleared on every release, including when the ray hits nothing;
			// sPressedObjectName then keeps its old value until the next press overwrites it.
			mbIsButtonPressed = false;
		}
	}
}
