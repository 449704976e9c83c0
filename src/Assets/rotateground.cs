/*
 * Moves the object each frame along an ellipse centred at (a, b) with radii a and b in the x-z
 * plane, at a fixed height. The angle advances 0.25 radians per second, about 25 seconds per lap.
 */
using UnityEngine;

public class rotateground : MonoBehaviour {
	public float a;
	public float b;
	public float x;
	public float y;
	public float alpha;
	public float X;
	public float Y;
	public Transform cu;
	private float check;
	public int i = 1;

	void Start()
	{
		
	}

	void Update () 
	{
			X = a + a * Mathf.Cos ((alpha) * 0.005f);
			Y = b + b * Mathf.Sin ((alpha) * 0.005f);
				
			this.gameObject.transform.position = new Vector3 (X,3.23859f,Y);
			alpha += Time.deltaTime*50;
	}
}
