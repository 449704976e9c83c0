/*
 * Holds two Inspector-assigned target Transforms; Start does nothing.
 */
using UnityEngine;

public class TargetShift : MonoBehaviour 
{
	public Transform _target;
	public Transform _secondTarget;
	
	private void Start()
	{
	}
	
}
