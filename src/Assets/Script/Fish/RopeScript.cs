using UnityEngine;

[RequireComponent (typeof (Rigidbody))]
[RequireComponent (typeof (LineRenderer))]
public class RopeScript : MonoBehaviour
{
	public Transform target;
	public float resolution = 0.5f;                             // Segments per unity length
	public float ropeDrag = 0.1f;                               // Rigidbody drag
	public float ropeMass = 0.1f;                               // Rigidbody mass
	public float ropeColRadius = 0.5f;                          // Collider radius
	public Vector3 swingAxis = new Vector3(0.0f, 0.0f, 0.0f);   // Free axis of swing
	private Vector3[] segmentPos;                               // Segment positions
	private GameObject[] joints;                                // Joint gameobjects
	private LineRenderer line;                                  // Line renderer
	public int segments;                                        // Number of segments
	private bool rope;                                          // Rope flag
	public float lowTwistLimit;
	public float highTwistLimit;
	public float swing1Limit;
	public DisableRigidBody[] _disablerigid;
	public ThreadJointsHandler[] _jointHandler;
	/// <summary>
	/// This refers to whichever instance ran Awake last.
	/// </summary>
	public static RopeScript _instances;
	public int _firstObjectLengeth;
	
	private int mlength;
	public float _startmass;
	public float _lowmass;
	public float [] _startmassValue;
	public float [] _lowmassValue;
	public PhysicMaterial _currentmaterial;
	private int startlength;
	private int lowlevellength;

	void  Awake()
	{
	
	_startmass = 100;
	_instances = this;
	}
	


	void Start ()
	{
	// The target always comes from Inputcontroll, replacing any value set in the inspector.
	// Inputcontroll.instances must exist before this Start runs.
	target = Inputcontroll.instances._target.transform;
	gameObject.transform.gameObject.layer = 14;
	
	
	BuildRope();
	}
	
	
	void Update ()
	{
	 
	 
	}
	
	void LateUpdate ()
	{
		// Update line in LateUpdate()
		if(rope)
		{
		// Vertex 0 follows this object and the last vertex follows target. Inner vertices read
		// joints[i], so segments must not exceed the joints length.
		for(int i=0; i<segments; i++)
		{
			if(i==0)    // If first segment, render line to the origin of this game object
				line.SetPosition(i, transform.position);
			else if(i==(segments-1))    // If last segment, render line to the target's position
				line.SetPosition(i, target.transform.position);
			else    // Else, line is rendered to joint's transform
				line.SetPosition(i, joints[i].transform.position);
		}
		}
	}
	
	
	void BuildRope()
	{
		line = gameObject.GetComponent<LineRenderer>();
		// For example, 10 units apart at resolution 0.5 gives 5 segments. At least 2 are needed:
		// with 0, segmentPos[0] throws; with 1, the step below divides by 0.
		segments = (int)(Vector3.Distance (transform.position, target.position) * resolution); // Calculate segments to render
		line.SetVertexCount(segments);  
		mlength = segments;
		segmentPos = new Vector3[segments];     // Segment positions
		joints = new GameObject[segments];      // Joint gameobjects 
		
		segmentPos[0] = transform.position;    // Position of segments
		segmentPos[segments-1] = target.position;
		int index = (segments-1);
		// Step between segment points: 10 units over 5 segments gives 4 steps of 2.5.
		Vector3 distanceVector = (target.position-transform.position)/index;    // Vector distance between each segment
		
		// Joints start at index 1, so joints[0] stays null. The last joint sits at the target's
		// position.
		for (int i=1; i<(segments); i++)    // Loop for each segment
		{
			segmentPos[i] = (distanceVector*i)+transform.position;  // Position of segment
			AddJointPhysics(i); // Feed segment number to AddJointPhysics
		}

		// The target hangs from the last joint with the same twist and swing limits as the rope
		// joints.
		CharacterJoint newJoint = target.gameObject.AddComponent<CharacterJoint>(); // Add joint physics to target object

		newJoint.connectedBody = joints[(joints.Length-1)].transform.rigidbody; // Attach target to segment
		newJoint.rigidbody.mass =0.1f;
		newJoint.swingAxis = swingAxis;
		SoftJointLimit slimit = newJoint.lowTwistLimit;
		slimit.limit = lowTwistLimit;
		newJoint.lowTwistLimit = slimit;
		
		slimit = newJoint.highTwistLimit;
		slimit.limit = highTwistLimit;
		newJoint.highTwistLimit = slimit;
		
		slimit = newJoint.swing1Limit;
		slimit.limit = swing1Limit;		
		newJoint.swing1Limit = slimit;
		
		target.parent = this.transform; // Parent target object to this
		rope = true;    // Rope rendering is activated!
	
}

	void AddJointPhysics(int n) // Function for adding all joint physics etc...
	{
	joints[n] = new GameObject("Joint_" + n);
	
	// Joints up to _firstObjectLengeth get DisableRigidBody. Later ones get a ThreadJointsHandler
	// that follows the previous joint. Both arrays must be at least segments long.
	if(n <=_firstObjectLengeth)
		_disablerigid [n] = joints[n].AddComponent<DisableRigidBody>();
		
	if(n > _firstObjectLengeth)
	_jointHandler[n] = joints[n].AddComponent<ThreadJointsHandler>();
	if(n > _firstObjectLengeth)
	_jointHandler[n]._target = joints[n-1].transform;
	// The last joint's handler also receives the first handled joint and the target. This needs
	// segments-1 > _firstObjectLengeth, otherwise _jointHandler[n] is never set.
	if(n == (segments-1))
	{
	_jointHandler[n]._check = true;
	_jointHandler[n]._lsatTarget = joints[_firstObjectLengeth].transform;
	_jointHandler[n]._lastObject = target;
	}

	joints[n].transform.parent = this.transform;    // Set parent of joint to this transform
	joints[n].transform.gameObject.layer = 15;
	
	Rigidbody joint_rigidbody = joints[n].AddComponent<Rigidbody>();    // Add rigidbody
	// Masses are read in order from the two arrays. _startmassValue needs one entry per joint up
	// to _firstObjectLengeth, and _lowmassValue one for each later joint.
	if(n <=_firstObjectLengeth)
	{
	joints[n].rigidbody.mass = _startmassValue[startlength];
	startlength++;
	_startmass = _startmass - 10;
	}
	else
	{
	joints[n].rigidbody.mass = _lowmassValue[lowlevellength];
	lowlevellength++;
	}
	
	SphereCollider col = joints[n].AddComponent<SphereCollider>();  // Add collider
	CharacterJoint joint = joints[n].AddComponent<CharacterJoint>();    // Add character joint
	
	joint.swingAxis = swingAxis;    // Swing axis
	SoftJointLimit slimit = joint.lowTwistLimit;
	slimit.limit = lowTwistLimit;
	joint.lowTwistLimit = slimit;
	
	slimit = joint.highTwistLimit;
	slimit.limit = highTwistLimit;
	joint.highTwistLimit = slimit;
	
	slimit = joint.swing1Limit;
	slimit.limit = swing1Limit;
	joint.swing1Limit = slimit;
	
	joints[n].transform.position = segmentPos[n];   // Set joint position to rope segment position
	joint_rigidbody.drag = ropeDrag;    // Assign drag from the editor
	col.radius = ropeColRadius;  // Assign radius

	if(n==1)        // If first segment...
		joint.connectedBody = transform.rigidbody; // connect it to this objects rigidbody
		
	else    // Else...
		joint.connectedBody = joints[n-1].rigidbody;    // Attach to last segment
	
	}
	
	void DestroyRope()
	{
		rope = false;
		for (int i=0; i<(joints.Length-1); i++)
		{
			Destroy(joints[i]); // Destroy all joints
		}
		segmentPos = new Vector3[0];    // Destroy all variables...
		joints = new GameObject[0];
		segments = 0;
	}
	
	/// <summary>
	/// Drops one vertex. LateUpdate then draws the target at the new last index, so that joint is
	/// no longer drawn.
	/// </summary>
	public void change()
	{
		line = gameObject.GetComponent<LineRenderer>();
		segments = segments - 1;
		line.SetVertexCount (segments); 	
	}
	
	
	/// <summary>
	/// The loop body runs exactly once, for the second-to-last child. The whole object is then
	/// destroyed, and the parented joints and target go with it.
	/// </summary>
	public void Destroy()
	{
		rope = false;
		for(int i = transform.childCount-2;i>transform.childCount-3;i--)
		{
		transform.GetChild(i).GetComponent<ThreadJointsHandler>().Destroy();
		}
		Destroy(gameObject);
	}
	
	/// <summary>
	/// Only two vertices remain: a straight line from this object to the target.
	/// </summary>
	public void ChangeSegMent()
	{
		segments = 2;
		line = gameObject.GetComponent<LineRenderer>();
		line.SetVertexCount (segments); 
	}
	
	public void ChangeSegMent(int ilength)
	{
		segments = ilength;
		line = gameObject.GetComponent<LineRenderer>();
		line.SetVertexCount (segments);
	}
	
	/// <summary>
	/// Restores the vertex count from BuildRope and makes every joint non-kinematic again. The loop
	/// starts at 1 because joints[0] is null.
	/// </summary>
	public void ChangeSegMent1()
	{
		segments = mlength;
		line = gameObject.GetComponent<LineRenderer>();
		line.SetVertexCount(segments);
		
		for(int i = 1;i < segments;i++)
		{
		joints[i].rigidbody.isKinematic = false;
		}
	
	}
	

	
	public void EnableRope()
	{
	gameObject.transform.gameObject.layer = 15;
	}
	
	/// <summary>
	/// Moves every child, target included, onto layer 14, the layer Start gives the rope root. The
	/// joints were created on layer 15.
	/// </summary>
	public void ChangeLayer()
	{
	for(int i =0;i < transform.childCount;i++)
	transform.GetChild(i).gameObject.layer = 14;
	}
}
