/*
 * Computes the launch speed that carries a projectile fired from objectToMove at the given
 * elevation angle to targetPoint under Physics.gravity; as a side effect it turns objectToMove to
 * face the target horizontally and then pitches it up by that angle.
 */
using UnityEngine;

public class ProjectileVelocity : MonoBehaviour {


	public static float projectile_speed(Vector3 targetPoint,Transform objectToMove,float angle)
	{
		Vector3 levelTargetPoint  = new Vector3(targetPoint.x,objectToMove.position.y,targetPoint.z);
		objectToMove.LookAt(levelTargetPoint);
        Vector3 direction = (targetPoint - objectToMove.position).normalized;
        // Elevation of the target as seen from the object, from 0 to 180 degrees and unsigned, so
        // the height test below supplies the sign.
        float AngleXZ = Vector3.Angle(direction, objectToMove.forward);
		objectToMove.Rotate (-angle , 0 , 0);
		float ang = 2 * angle;
		float targetDistance = Vector3.Distance (targetPoint , objectToMove.position);
		float cosSqrAngle =  Mathf.Cos(AngleXZ * Mathf.Deg2Rad) * Mathf.Cos(AngleXZ * Mathf.Deg2Rad) ;
		if (targetPoint.y > objectToMove.position.y) {
			float angTheta = ang - AngleXZ ;
			float sinAngleTheta = Mathf.Sin (angTheta*Mathf.Deg2Rad);
			float sinAngle = Mathf.Sin(AngleXZ * Mathf.Deg2Rad);
			float leftSide =  targetDistance * Mathf.Abs(Physics.gravity.y) * cosSqrAngle;
			float rightSide = sinAngleTheta-sinAngle ;
			// Abs stops Sqrt returning NaN when the denominator goes negative.
			return Mathf.Sqrt(Mathf.Abs(leftSide / rightSide));
		}
		else
		{
			float angTheta = ang + AngleXZ ;
			float sinAngleTheta = Mathf.Sin (angTheta*Mathf.Deg2Rad);
			float sinAngle = Mathf.Sin(AngleXZ * Mathf.Deg2Rad);
			float leftSide =  targetDistance * Mathf.Abs(Physics.gravity.y) * cosSqrAngle;
			float rightSide = sinAngleTheta+sinAngle ;
			return Mathf.Sqrt(Mathf.Abs(leftSide / rightSide));
		}
	
	}
}
