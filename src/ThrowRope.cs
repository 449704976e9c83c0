/*
 * Builds a physics rope between this object and an instantiated target as a chain of rigidbodies
 * joined by CharacterJoints, and draws it with the LineRenderer. Awake creates the target and
 * builds the rope, and Update copies the chain's positions into the line every frame. DestroyRope
 * removes the joints; CreateRope rebuilds with a new target from its second call onward.
 */
using UnityEngine;

[RequireComponent(typeof(Rigidbody))]
[RequireComponent(typeof(LineRenderer))]

public class ThrowRope : MonoBehaviour
{
    /// <summary>
    /// Starting positions spaced evenly on the straight line from this object to the target.
    /// </summary>
    private Vector3[] segmentPos;
    private GameObject[] joints;
    private LineRenderer line;
    /// <summary>
    /// Point count is the distance times `resolution`, truncated; for example, distance 10 with
    /// resolution 0.5 gives 5 points.
    /// </summary>
    private int segments;
    private bool rope;

    public float resolution = 0.5f;
    public float ropeDrag = 0.1f;
    public float ropeMass = 0.1f;
    public float ropeColRadius = 0.5f;
    private int i = 1;
    private float mweight = 0.05f;
    private float _drag = 2;
    public GameObject target;
    public float lowTwistLimit;
    public float highTwistLimit;
    public float swing1Limit;
    public Vector3 swingAxis = new Vector3(0,0,0);

    public static ThrowRope _instances;
    public Transform _object;
    int mcount;

    Vector3 mpos;

    public GameObject _target;

    void Awake()
    {
        _instances = this;
        target = Instantiate(_target, new Vector3(-1.84f, -4.301571f, 5.262505f), _target.transform.rotation) as GameObject;
        BuildRope();
    }
    void Update()
    {
        if (rope)
        {
            // Vertex 0 follows this object, the last vertex follows the target, and interior
            // vertices follow the joints.
            for (int n = 0; n < segments; n++)
            {
                if (n == 0)
                {
                    line.SetPosition(n, transform.position);
                }
                else if (n == segments - 1)
                {
                    line.SetPosition(n, target.transform.position);
                }
                else
                {
                    line.SetPosition(n, joints[n].transform.position);
                }
            }
            line.enabled = true;
        }
    }

    void BuildRope()
    {
        line = gameObject.GetComponent<LineRenderer>();
        segments = (int)(Vector3.Distance(transform.position, target.transform.position) * resolution);
        line.SetVertexCount(segments);

        segmentPos = new Vector3[segments];
        joints = new GameObject[segments];

        segmentPos[0] = transform.position;
        segmentPos[segments - 1] = target.transform.position;

        int length = segments - 1;
        _drag = 2;
        mweight = 0.05f;
        // The span is split into `segments` - 1 steps; with 5 points, each step is a quarter of
        // the span.
        Vector3 vectorToUse = ((target.transform.position - transform.position) / length);

        // The loop reaches `segments` - 1, so the last joint sits at the target's starting
        // position and the target is joined to it below.
        for (int n = 1; n < segments; n++)
        {
            segmentPos[n] = vectorToUse * n + transform.position;
            AddJointPhysics(n);
        }
        // The target gets its own kinematic joint tied to the last link, anchoring the end of the
        // chain.
        CharacterJoint cj = target.gameObject.AddComponent<CharacterJoint>();
        cj.connectedBody = joints[joints.Length - 1].transform.rigidbody;

        cj.rigidbody.isKinematic = true;
        cj.rigidbody.mass = 1;
        cj.swingAxis = swingAxis;

        // SoftJointLimit is a struct, so each limit is copied, changed and written back.
        SoftJointLimit sjl = cj.lowTwistLimit;
        sjl.limit = lowTwistLimit;
        cj.lowTwistLimit = sjl;

        sjl = cj.highTwistLimit;
        sjl.limit = highTwistLimit;
        cj.highTwistLimit = sjl;

        sjl = cj.swing1Limit;
        sjl.limit = swing1Limit;
        cj.swing1Limit = sjl;
        // After the chain is built, the target is moved to a fixed position and parented to this
        // object.
        target.transform.position = new Vector3(-1.84f, 2.906912f, -0.7861195f);
        target.transform.parent = this.transform;
        rope = true;
    }

    void AddJointPhysics(int n)
    {
        joints[n] = new GameObject("Joint_" + n);
        joints[n].transform.parent = transform;

        // Each link gets a rigidbody and a joint with the same twist and swing limits as the
        // target.
        Rigidbody r = joints[n].AddComponent<Rigidbody>();
        CharacterJoint cj = joints[n].AddComponent<CharacterJoint>();
        cj.swingAxis = swingAxis;

        SoftJointLimit sjl = cj.lowTwistLimit;
        sjl.limit = lowTwistLimit;
        cj.lowTwistLimit = sjl;

        sjl = cj.highTwistLimit;
        sjl.limit = highTwistLimit;
        cj.highTwistLimit = sjl;

        sjl = cj.swing1Limit;
        sjl.limit = swing1Limit;
        cj.swing1Limit = sjl;
        joints[n].transform.position = segmentPos[n];

        // Drag rises by 3 and mass by 0.01 per link: link 1 has drag 2 and mass 0.05, link 2 drag
        // 5 and mass 0.06, link 3 drag 8 and mass 0.07.
        r.drag = _drag;
        _drag  = _drag + 3;
        r.mass =  mweight;
        mweight = mweight + 0.01f;
        // The first link attaches to this object's required Rigidbody, and each later link
        // attaches to the one before it.
        if (n == 1)
        {
            cj.connectedBody = transform.rigidbody;
        }
        else
        {
            cj.connectedBody = joints[n - 1].rigidbody;
        }
    }

    /// <summary>
    /// Clears the flag first so Update stops drawing. The arrays are emptied and `segments` is
    /// zeroed; the target is kept.
    /// </summary>
    public void DestroyRope()
    {
        rope = false;
        for (int n = 0; n < joints.Length; n++)
        {
            Destroy(joints[n]);
        }
        segmentPos = new Vector3[0];
        joints = new GameObject[0];
        segments = 0;
    }
    public void ChangeWidth()
    {
        line = gameObject.GetComponent<LineRenderer>();
        line.SetWidth(0.025f, 0.025f);
    }
    /// <summary>
    /// The argument is ignored; this overload hides the line by giving it zero width.
    /// </summary>
    public void ChangeWidth(int i)
    {
        line = gameObject.GetComponent<LineRenderer>();
        line.SetWidth(0, 0);
    }
    public void CreateRope()
    {
        // The first call only counts, because Awake already built a rope. Later calls hide the
        // line, create a new target and rebuild.
        if (mcount > 0)
        {
            ChangeWidth(0);
            target = Instantiate(_target, new Vector3(-1.84f, -4.301571f, 5.262505f), _target.transform.rotation) as GameObject;
            BuildRope();
        }
        mcount = mcount + 1;

    }
    /// <summary>
    /// Also removes the target and shrinks the line back to two vertices.
    /// </summary>
    public void DestroyRope1()
    {
        DestroyRope();
        if (target != null)
        {
            Destroy(target);
         
            line = gameObject.GetComponent<LineRenderer>();
            line.SetVertexCount(2);
        }
    }
}
