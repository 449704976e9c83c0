using UnityEngine;

public class ChangeLayer : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	 
		// Checked every frame; this object drops to layer 0 once ObjectMoving reports Upstate.
		if(gameObject.layer == 14)//river sword
		{
			if(ObjectMoving._instances._currentUpstate == ObjectMoving.eMoveUpState.Upstate)
			{
				gameObject.layer = 0;//default layer
			}
			
		}
	}
}
