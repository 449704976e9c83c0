using UnityEngine;

public class ProjectileVelocity : MonoBehaviour {


	public static float projectile_speed(Vector3 targetPoint,Transform objectToMove,float angle)
	{
		Vector3 targetPoint1  = new Vector3(targetPoint.x,objectToMove.position.y,targetPoint.z);
		objectToMove.LookAt(targetPoint1);
        Vector3 direction = (targetPoint - objectToMove.position).normalized;
        float AngleXZ = Vector3.Angle(direction, objectToMove.forward);
		objectToMove.Rotate (-angle , 0 , 0);
		float ang = 2 * angle;
		float triangleHeight = Vector3.Distance (targetPoint , objectToMove.position);
		float cosAngle =  Mathf.Cos(AngleXZ * Mathf.Deg2Rad) * Mathf.Cos(AngleXZ * Mathf.Deg2Rad) ;
		if (targetPoint.y > objectToMove.position.y) {
			float angTheta = ang - AngleXZ ;
			float sinAngleTheta = Mathf.Sin (angTheta*Mathf.Deg2Rad);
			float sinAngle = Mathf.Sin(AngleXZ * Mathf.Deg2Rad);
			float leftSide =  triangleHeight * Mathf.Abs(Physics.gravity.y) * cosAngle;
			float rightSide = sinAngleTheta-sinAngle ;
			float Sqr = Mathf.Sqrt(Mathf.Abs(leftSide / rightSide));
			return Sqr;
		}
		else
		{
			float angTheta = ang + AngleXZ ;
			float sinAngleTheta = Mathf.Sin (angTheta*Mathf.Deg2Rad);
			float sinAngle = Mathf.Sin(AngleXZ * Mathf.Deg2Rad);
			float leftSide =  triangleHeight * Mathf.Abs(Physics.gravity.y) * cosAngle;
			float rightSide = sinAngleTheta+sinAngle ;
			float Sqr = Mathf.Sqrt(Mathf.Abs(leftSide / rightSide));
			return Sqr;
		}
	
	}
}
