/*
 * Slides this object toward _targetPos while it is in runningState and
 * GameManager.instance.movestart is true. Once it stops, it enters staticState and, if a
 * ThreadHandler exists, shows its thread, sets Upstate and calls DisableSecondTherd. Change starts
 * a 10-second delay that then sets runningState.
 */
using UnityEngine;
using System.Collections;

public class ObjectMoving : MonoBehaviour {

	public Vector3 _targetPos;
	public float _speed;
	public static ObjectMoving _instances;
	
	public enum eMovingState
	{
		staticState,
		runningState,
	}
	
	public enum eMoveUpState
	{
		defaultState,
		Upstate,
	}
	
	public eMovingState _currentState;
	public eMoveUpState _currentUpstate;
	
	// Use this for initialization
	void Start () {
	_instances = this;

   
	}
	
	// Update is called once per frame
	void Update () {
	
		if(_currentState == eMovingState.runningState)
		{   
			 if(GameManager.instance.movestart)
			{
            transform.position = Vector3.MoveTowards(transform.position,_targetPos,_speed*  Time.deltaTime);
            // The stop test uses z alone, so the target is expected at lower or equal z than the
            // start; a higher target ends the run on its first moving frame.
            if(transform.position.z <= _targetPos.z)
            {
                _currentState = eMovingState.staticState;
                if(ThreadHandler.instance != null)
                {
                   ThreadHandler.instance._thread.renderer.enabled = true;
                    _instances._currentUpstate = eMoveUpState.Upstate;
                    
                GameManager.instance.DisableSecondTherd();
                }
           }
        }
    }
	}
    IEnumerator CheckIfAlive()
    {
        yield return new WaitForSeconds(10f);
        _currentState = eMovingState.runningState;
    }
       
    public void Change()
    {
        StartCoroutine(CheckIfAlive());
    }
}
