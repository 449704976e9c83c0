/*
 * Draws a line from this object, parented by Start at the origin of the scene object "Cube1",
 * toward the scene object "Object" with a LineRenderer added at runtime. _instance keeps the
 * latest instance; Dis hides the parent and Dest removes this object.
 */
using UnityEngine;

public class Example : MonoBehaviour {

    public Transform _secondPos;
    public GameObject _target;
    public GameObject _cu;
    public Transform[] _point;
    public static Example _instance;
    public GameObject _thread;
    GameObject mthread;
    GameObject mRod;
    public Color c1 = Color.yellow;
    
	public Color c2 = Color.red;
	
	public  int lengthOfLineRenderer = 1;
  void Start() {
        _instance = this;
        _cu = GameObject.Find("Cube1");
        transform.parent = _cu.transform;
        transform.localPosition = new Vector3(0, 0, 0);
		LineRenderer lineRenderer = gameObject.AddComponent<LineRenderer>();
		lineRenderer.material = new Material(Shader.Find("Particles/Additive"));
		lineRenderer.SetColors(c1, c2);
		lineRenderer.SetWidth(0f, 0f);
        lineRenderer.SetVertexCount(lengthOfLineRenderer);
        _target = GameObject.Find("Object");
        // Invoke calls RenderOn by name after 0.1 seconds, which puts this object on layer 0.
        Invoke("RenderOn", 0.1f);
	}
    void RenderOn() {
        gameObject.layer = 0;
    }
	void Update()
	{
       
      LineRenderer lineRenderer = GetComponent<LineRenderer>();
		// Vertex 0 follows this object and every other vertex sits on the target, so with the
		// default count of 1 only this object's position is set.
		for (int i = 0; i < lengthOfLineRenderer; i++)
		{
            Vector3 pos = _target.transform.position;
            if (i == 0)
            {
                lineRenderer.SetPosition(i, transform.position);
            }
            else
            {
                lineRenderer.SetPosition(i, pos);
            }
		}
	}
    public void Dis() {
        transform.parent.gameObject.active = false;
    }
    public void Dest()
    {
        
        Destroy(gameObject);
    }
}
