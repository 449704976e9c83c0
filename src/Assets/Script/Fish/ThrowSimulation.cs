using UnityEngine;
using System.Collections;

public class ThrowSimulation : MonoBehaviour
{
	public Transform Target;
	public Transform Projectile;
	private Transform myTransform;
	public float firingAngle = 45.0f;
	public float gravity = 9.8f;
	
	
	void Awake()
	{
		myTransform = transform;
	}
	
	// Use this for initialization
	void Start ()
	{
		StartCoroutine(SimulateProjectile());
				
	}
	
	IEnumerator SimulateProjectile()
	{
		// Launch starts 1.5 s after Start.
		yield return new WaitForSeconds (1.5f);
		// Move projectile to the position of throwing object + add some offset if needed.
		Projectile.position = myTransform.position + new Vector3(0, 0, 0);
		
		// Calculate distance to target
		float target_Distance = Vector3.Distance(Projectile.position, Target.position);
		
		// Calculate the velocity needed to throw the object to the target at specified angle.
		float projectile_Velocity = target_Distance / (Mathf.Sin(2 * firingAngle * Mathf.Deg2Rad) / gravity);
		
		// Extract the X  Y componenent of the velocity
		float Vx = Mathf.Sqrt(projectile_Velocity) * Mathf.Cos(firingAngle * Mathf.Deg2Rad);
		float Vy = Mathf.Sqrt(projectile_Velocity) * Mathf.Sin(firingAngle * Mathf.Deg2Rad);
		
		// Calculate flight time.
		Vx = target_Distance / 0.1f;
		// Flight always lasts 0.1 s whatever the distance; for example, 5 units gives Vx 50.
		float flightDuration = target_Distance / Vx;
		
		// Rotate projectile to face the target.
		Projectile.rotation = Quaternion.LookRotation(Target.position - Projectile.position);
		
		float elapse_time = 0;
			
		while (elapse_time < flightDuration)
		{
			// Translate works in local space after LookRotation: z heads toward the target, and y
			// rises by Vy minus gravity times elapsed time.
			Projectile.Translate(0, (Vy - (gravity * elapse_time)) * Time.deltaTime,  Vx *  Time.deltaTime);
				 
			elapse_time += Time.deltaTime;
		 
			yield return null;
		}
	}


}
