/*
 * An empty component: Start and Update do nothing.
 */
using UnityEngine;

public class FishLineBarManager : MonoBehaviour
{
		void Start ()
		{
	
		}

		void Update ()
		{
	
		}
}
