/*
 * Moves this object along a Bezier between (-5,0,0) and (5,0,0) with two random inner points,
 * stepping t by 0.001 each frame, so one pass takes 1000 frames.
 */
using UnityEngine;

public class MyBezier : MonoBehaviour 
{
	 	public  Bezier myBezier;
		private float t;
		
		void  Start()
		{
		myBezier = new Bezier(
				new Vector3(-5, 0, 0), Random.insideUnitSphere*2,
				Random.insideUnitSphere*2,new  Vector3(5, 0, 0));

		}
		
		void  Update()
		{
		Vector3 point = myBezier.GetPointAtTime(t);
		transform.position = point;
		t = t + 0.001f;
		
		if (t > 1)
		t = 0;
		}
}
