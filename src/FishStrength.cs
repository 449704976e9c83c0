/*
 * Bobs a fishing rod about its X angle with shrinking swings. rodAnimation records the current
 * angle and starts the cycle. Update then eases the angle i degrees up, then i degrees back, and
 * lowers i by one each full cycle until it reaches 0. At that point it stops and resets i to 4 for
 * the next call.
 */
using UnityEngine;

public class FishStrength : MonoBehaviour 
{
    public enum eRodMovingState
    {
        StaticState,
        MovingUpState,
        MovingDownState
    };

    public enum eFish 
    {
        FishType1,
        FishType2,
    };

    public eFish _currentSelectedFish;
    public float powervalue;
    public static FishStrength _instances;

    public eRodMovingState _currentState;

    public float _firstmovingSpeed;
    public float _secondmovingSpeed;
    public Transform _fishingRod;
    public int i;
    private float _startangle;
    void Start()
    {
        // Static handle for other scripts; it stays unset until this object's Start runs.
        _instances = this;
        i = 4;
    }

    
     void Update()
     {
         if (_currentState == eRodMovingState.MovingDownState )
        {
             // MoveTowardsAngle limits each step to 30 degrees per second times frame time, so a 4
             // degree half-swing takes about 0.13 s.
             _fishingRod.eulerAngles = new Vector3(Mathf.MoveTowardsAngle(_fishingRod.eulerAngles.x, _startangle + i, (35f - 5) * Time.deltaTime), _fishingRod.eulerAngles.y, _fishingRod.eulerAngles.z);
            // The half-swing ends once the angle is within 0.03 degrees of its target; the reached
            // angle becomes the new base for the return swing.
            if (_startangle + i - _fishingRod.eulerAngles.x < 3 / 100f)
            {
                _startangle = _fishingRod.eulerAngles.x;
                _currentState = eRodMovingState.MovingUpState;
            }
        }

         if (_currentState == eRodMovingState.MovingUpState)
         {

             _fishingRod.eulerAngles = new Vector3(Mathf.MoveTowardsAngle(_fishingRod.eulerAngles.x, _startangle - i, (35f - 5) * Time.deltaTime), _fishingRod.eulerAngles.y, _fishingRod.eulerAngles.z);
             // Example from a start angle a with i = 4: the angle goes to a+4 and back to a, then
             // i = 3 gives a+3 and back to a, and so on. The cycle with i = 1 ends at a with i =
             // 0, which stops the motion.
             if (_fishingRod.eulerAngles.x - (_startangle - i) < 3 / 100f)
             {
                 _startangle = _fishingRod.eulerAngles.x;
                 _currentState = eRodMovingState.MovingDownState;
                 i = i - 1;
                 if (i <= 0)
                 {
                     _currentState = eRodMovingState.StaticState;
                     i = 4;
                 }
             }
         }
     }

    /// <summary>
    /// Sets the base angle before the state change, so the first swing is measured from where the
    /// rod currently is.
    /// </summary>
    public void rodAnimation()
    {
        _startangle = _fishingRod.eulerAngles.x;
        _currentState = eRodMovingState.MovingDownState;
    }
}
