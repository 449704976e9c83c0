/*
 * Yaws the object from pointer drags that begin on the left half of the screen, limited to between
 * mfMinLim and mfMaxLim degrees.
 */
using UnityEngine;

public class RotatingGunPanel : MonoBehaviour {
    private bool mbrun;
    private Vector3 mvMouseInitialPos;
    private Vector3 mvdir;
    private float mfXOffSet;
    private float mfYOffSet;
    public float mfTouchSensitivity;
    private Vector3 deltaposition;
    public float mfMaxLim = 90;
    public float mfMinLim = -80;
    
    private Vector3 mvCurrentPosition;
    
    private Vector3 mcurrentVelocity = new Vector3 (0f, 0f, 0f);
    
    private Vector3 mvTargetPos;
    
    private Vector3 mvInitialAngle;
    
    void Start () {
        Input.multiTouchEnabled=true;
        Application.targetFrameRate = 60;
        mvTargetPos=transform.position;
        mvInitialAngle=transform.eulerAngles;
    }
    
    void Update () {
        
        // Runs before the input checks, so each frame applies the target recorded on the previous
        // frame.
        GunMovement();
        
        if(Input.mousePosition.x<Screen.width/2)
        {
            if(Input.GetMouseButtonDown(0) && !mbrun)
            {
                
                mvMouseInitialPos=Input.mousePosition;
                mbrun=true;
            }
            
            if(mbrun)
            {
                SetTargetPos(Input.mousePosition);
            }
        }
        if(Input.GetMouseButtonUp(0))
        {
            mbrun=false;
        }
    }
    
    public void SetTargetPos(Vector2  Pos)
    {
        mvTargetPos=Pos;
    }
    
    public void GunMovement()
    {
        mvCurrentPosition=mvTargetPos;
        deltaposition=mvMouseInitialPos- mvCurrentPosition;
        // Storing the current point as the new start makes each call turn only by the movement
        // since the last call.
        mvMouseInitialPos=mvCurrentPosition;
        
        // Moving right 10 and up 4 pixels gives a delta of (-10, -4) and turns the yaw by -10 -
        // (-4) = -6 degrees.
        float fDeltaAngle=deltaposition.x-deltaposition.y;
        
        // DeltaAngle maps the yaw into -180..180 so the clamp works across the 360 wrap: 350 plus
        // 5 becomes -5.
        transform.eulerAngles=new Vector3(0,Mathf.Clamp(Mathf.DeltaAngle(0,transform.eulerAngles.y+ fDeltaAngle),mfMinLim,mfMaxLim),0);
        
        
        
    }
    
    
}
