/*
 * Keeps a LineRenderer whose first vertex follows this object and whose other vertices take the
 * local positions of the _point transforms, refreshed every frame once _move is set. The public
 * methods switch the line between 2 and 6 vertices and between layers 14 and 0. _instances holds
 * the latest instance.
 */
using UnityEngine;
using System.Collections;

public class Example1 : MonoBehaviour {
    public Transform _secondPos;
    public GameObject _target;
    public GameObject _cu;
    public Transform[] _point;
    public static Example1 _instances;
   
	public Color c1 = Color.yellow;
	public Color c2 = Color.red;
    public int _currentLengthReduce;
    public bool _move;
    public  int lengthOfLineRenderer = 1;
    void Start()
    {
        _instances = this;

        LineRenderer lineRenderer = gameObject.AddComponent<LineRenderer>();
        lineRenderer.material = new Material(Shader.Find("Particles/Additive"));
        lineRenderer.SetColors(c1, c2);
        lineRenderer.SetWidth(0.025f, 0.025f);
        lineRenderer.SetVertexCount(lengthOfLineRenderer);
       
    }
    void Update()
    {
        if (_move)
        {
            LineRenderer lineRenderer = GetComponent<LineRenderer>();
            // Needs _point to have at least lengthOfLineRenderer entries; _point[0] is never read
            // here, since vertex 0 uses this object's position.
            for (int i = 0; i < lengthOfLineRenderer; i++)
            {
                if (i == 0)
                {
                    lineRenderer.SetPosition(i, transform.position);
                }
                else
                {
                    lineRenderer.SetPosition(i, _point[i].localPosition);
                }
            }
        }
    }

    /// <summary>
    /// Moving to layer 14, or back to 0, changes which cameras draw the line through their culling
    /// masks; the renderer itself stays enabled.
    /// </summary>
    public void DisableRender()
    {
        gameObject.layer = 14;
    }
    public void EnableRender()
    {
        gameObject.layer = 0;
    }
    public void changeVertix()
    {
        
        LineRenderer lineRenderer = GetComponent<LineRenderer>();
      
        lineRenderer.SetVertexCount(2);
        lengthOfLineRenderer = 2;
        
        
    }
    /// <summary>
    /// Destroys the previous material before making a new one, so runtime-created materials don't
    /// pile up, then rebuilds the line with six vertices.
    /// </summary>
    public void ResetchangeVertix()
    {

        LineRenderer lineRenderer = GetComponent<LineRenderer>();
        Destroy(lineRenderer.material);
        lineRenderer.material = new Material(Shader.Find("Particles/Additive"));
        lineRenderer.SetColors(c1, c2);
        lineRenderer.SetWidth(0.025f, 0.025f);
        
        lengthOfLineRenderer = 6;
        lineRenderer.SetVertexCount(lengthOfLineRenderer);
      

    }
    /// <summary>
    /// Re-enables the renderer 0.1 seconds after being started as a coroutine.
    /// </summary>
    IEnumerator Wait()
    {
        yield return new WaitForSeconds(0.1f);
        LineRenderer lineRenderer = GetComponent<LineRenderer>();
        lineRenderer.enabled = true;
    }

    /// <summary>
    /// Writes six vertices from _point[0] to _point[5] once, so it expects the six-vertex line that
    /// ResetchangeVertix sets up; it then lets Update keep them current.
    /// </summary>
    public void ChangePos()
    {
        
        LineRenderer lineRenderer = GetComponent<LineRenderer>();
    
            for (int i = 0; i < 6; i++)
            {
                lineRenderer.SetPosition(i, _point[i].localPosition);
            }
            _move = true;
        
    }
}
