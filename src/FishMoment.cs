/*
 * On each left click, when _check is set and a RopeScript instance exists, it calls ChangeSegMent1
 * on that shared instance.
 */
using UnityEngine;

public class FishMoment : MonoBehaviour {

    public bool _check;
	void Start () {
     
	}
	
	void Update () {
	
        if (Input.GetMouseButtonDown(0))
        {
            if(RopeScript._instances != null)
            if (_check)
            {
                RopeScript._instances.ChangeSegMent1();
            }
        }
	}
}
