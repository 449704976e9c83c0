/*
 * Compares the tag of each newly touched collider with "Plane" when a collision begins.
 */
using UnityEngine;

public class CollisionDetecctionManager : MonoBehaviour {

	// Use this for initialization
	void Start () {	}
	
	void OnCollisionEnter(Collision collision)
	{
		if(collision.collider.tag == "Plane")
		{
		}
	}
}
