/*
 * Builds a physics rope between this object and a cloned target: a chain of sphere-collider
 * rigidbodies linked by character joints, whose positions a LineRenderer traces each frame. Awake
 * clones the target and builds at once. CreateRope rebuilds from its second call on, with a fresh
 * target at a fixed spot, and DestroyRope or DestroyRope1 tear the rope down. The rope flag gates
 * drawing, and the joints and target are parented under this transform.
 */
using UnityEngine;

[RequireComponent(typeof(Rigidbody))] // Creates Rigidbody
[RequireComponent(typeof(LineRenderer))] // Creates LineRenderer
public class LineRope : MonoBehaviour {

	private Vector3[] segmentPos;
	private GameObject[] joints;


	LineRenderer line;

	int segments;

	public float resolution = 0.5f;
	public float ropeDrag = 0.1f;
	public float ropeMass = 0.1f;
	public float ropeColRadius = 0.5f;

	public Vector3 swingAxis        = new Vector3(1f, 1f, 1f);
	public float lowTwistLimit      = -100;
	public float highTwistLimit     = 100;
	public float swing1Limit        = 20;

	public GameObject target;
	/// <summary>
	/// Assigned in Awake, so the last rope to wake is the one reachable statically.
	/// </summary>
	public static LineRope _instances;

	public Transform _object;

	private int mcount;
	private Vector3 mpos;
	public GameObject _target;
	private Vector3 _targetpoint;

	void Awake ()
	{

		_instances = this;
		//*Instantiate Objects
		target = Instantiate (_target, _target.transform.position, _target.transform.rotation) as GameObject;
	
	
		BuildRope ();
	}

	/// <summary>
	/// Gates the redraw in Update; BuildRope sets it at the end and DestroyRope clears it.
	/// </summary>
	bool rope = false;
	int i = 1;
	
	void Update ()
	{
		if (rope) {
			// Index 0 has no joint object, so the endpoints come from this transform and the
			// target, while inner points follow the joint bodies.
			for (int i = 0; i < segments; i++) {	
				if (i == 0) {
					line.SetPosition (i, transform.position);
				} else if (i == segments - 1) {
					line.SetPosition (i, target.transform.position);
				} else {
					line.SetPosition (i, joints [i].transform.position);
				}
			}
			line.enabled = true;
		}
 
	}

	void BuildRope ()
	{

		line = gameObject.GetComponent<LineRenderer> ();
		// Point count scales with distance: 10 units at resolution 0.5 give 5 points, with joints
		// at indices 1 to 4 spaced 2.5 units apart and index 4 placed at the target.
		segments = (int)(Vector3.Distance (transform.position, target.transform.position) * resolution);  
		line.SetVertexCount (segments); // Set Renderer amount of Joints
		segmentPos = new Vector3[segments]; // Sets total amount of joints, last one being the amount of rope SEGMENTS
		joints = new GameObject[segments];

		// Initialize first and last segment position at start of BuildRope
		segmentPos [0] = transform.position; // First Rope joint set to player transform
		segmentPos [segments - 1] = target.transform.position; // Last Rope joint set to target transform

		int segmentlength = segments - 1; 
		Vector3 delta = (target.transform.position - transform.position) / segmentlength; // Distance between segment positions

		// Starts at 1 because point 0 is this object's own rigidbody, which the first joint links
		// to.
		for (int i = 1; i < segments; i++) { // Sets position for rope SEGMENTS  
			segmentPos [i] = delta * i + transform.position;

			AddJointPhysics (i);  
		}  

		// The target hangs from the last joint, using the same twist and swing limits as the
		// chain.
		CharacterJoint hj = target.gameObject.AddComponent<CharacterJoint>();
		hj.connectedBody = joints[joints.Length - 1].transform.rigidbody;
		hj.rigidbody.mass = 1f;

		hj.swingAxis   = swingAxis;

		// SoftJointLimit is a struct, so each limit is copied, changed and assigned back; changing
		// only the copy would not reach the joint.
		SoftJointLimit lTl = hj.lowTwistLimit;
		lTl.limit          = lowTwistLimit;
		hj.lowTwistLimit   = lTl;

		SoftJointLimit hTl = hj.highTwistLimit;
		hTl.limit          = highTwistLimit;
		hj.highTwistLimit  = hTl;

		SoftJointLimit sw1 = hj.swing1Limit;
		sw1.limit          = swing1Limit;
		hj.swing1Limit     = sw1;

		target.transform.parent = transform;
		rope = true;
	}

	/// <summary>
	/// Creates joint n as a child with a rigidbody, sphere collider and character joint, and places
	/// it at its precomputed point. It links the joint to the previous one, or to this object's
	/// rigidbody when n is 1.
	/// </summary>
	void AddJointPhysics(int n){ // select a rope joint n

		joints [n] = new GameObject("Joint_"+n); 
		joints [n].transform.parent = this.transform; // All rope segments are children of 'hook'
		Rigidbody joints_nRigidbody = joints [n].AddComponent<Rigidbody>();
		SphereCollider joints_nCollider = joints [n].AddComponent<SphereCollider>();
		CharacterJoint joints_nChar = joints [n].AddComponent<CharacterJoint>();


		joints_nChar.swingAxis   = swingAxis;
		
		SoftJointLimit lTl = joints_nChar.lowTwistLimit;
		lTl.limit          = lowTwistLimit;
		joints_nChar.lowTwistLimit   = lTl;
		
		SoftJointLimit hTl = joints_nChar.highTwistLimit;
		hTl.limit          = highTwistLimit;
		joints_nChar.highTwistLimit  = hTl;
		
		SoftJointLimit sw1 = joints_nChar.swing1Limit;
		sw1.limit          = swing1Limit;
		joints_nChar.swing1Limit     = sw1;
			
		joints [n].transform.position = segmentPos [n]; // Assign each transform at vector position
		joints_nRigidbody.drag = 0f;
		joints_nRigidbody.mass = 1f;
		joints_nCollider.radius = ropeColRadius;

		// positions for hook are decided by segment n
		// Assigns Connected Body Joints to Character Joints

		if(n == 1){
			joints_nChar.connectedBody = transform.rigidbody;
		} else{
			joints_nChar.connectedBody = joints[n-1].rigidbody;
		}

	}

	public void DestroyRope ()
	{

		rope = false;
		for (int i = 0; i < joints.Length; i++) {
			Destroy (joints [i]);

		}
		// Empty arrays and a zero count leave nothing to draw.
		segmentPos = new Vector3[0];
		joints = new GameObject[0];
		segments = 0;
	}

	public void ChangeWidth ()
	{
		line = gameObject.GetComponent<LineRenderer> ();

		line.SetWidth (0.025f, 0.025f);
	}
	/// <summary>
	/// The argument is not read; this overload gives the line zero width.
	/// </summary>
	public void ChangeWidth (int i)
	{
		line = gameObject.GetComponent<LineRenderer> ();
		
		line.SetWidth (0.0f, 0.0f);
	}

	public void CreateRope ()
	{

		// The first call only counts. Later calls set the line to zero width, clone a new target
		// at a fixed position and rebuild the rope.
		if (mcount > 0) {
			ChangeWidth (0);
			target = Instantiate (_target, new Vector3 (-1.84f, -4.301571f, 5.262505f), _target.transform.rotation) as GameObject;
		
			BuildRope ();
		}
		mcount = mcount + 1;
	}

	public void DestroyRope1 ()
	{
		DestroyRope ();
		// The vertex count is reset to 2 only when there was a target to destroy.
		if (target != null) {
			Destroy (target);
			line = gameObject.GetComponent<LineRenderer> ();
			line.SetVertexCount (2);
		}
	}
}
