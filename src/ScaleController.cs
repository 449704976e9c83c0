/*
 * Places this object at fixed scene coordinates on Start according to its flags, keeping the
 * current z, and resets the first child's local position to the origin. The `_peack` flag takes
 * precedence; otherwise `T_ArapaimaN` decides between two layouts.
 */
using UnityEngine;

public class ScaleController : MonoBehaviour {
    private float mfScreenWidth;
    private float mfScreenHeight;
    private float mfAdjustRatio;
    private float mfAdjustFactor;
    public bool _peack;

    public bool T_ArapaimaN;
    public bool T_PicudaN;
    void Start()
    {
        // Without `_peack`, x is first set to 3.2; `T_ArapaimaN` then overwrites both x and y, so
        // with that flag the object ends at (-11.15, 5.82).
        if (!_peack)
        {
           
            {
                transform.position = new Vector3(3.2f, transform.position.y, transform.position.z);
                if (transform.GetChild(0) != null)
                {
                    transform.GetChild(0).localPosition = new Vector3(0, 0, 0);
                }
                if (T_ArapaimaN)
                {
                    transform.position = new Vector3(-11.15f, 5.82f, transform.position.z);
                    if (transform.GetChild(0) != null)
                    {
                        transform.GetChild(0).localPosition = new Vector3(0, 0, 0);
                    }
                }
            }

        }
        if (_peack)
        {

            transform.position = new Vector3(-10.97f, 1.33f, transform.position.z);
            if (transform.GetChild(0) != null)
            {
                transform.GetChild(0).localPosition = new Vector3(0, 0, 0);
            }
        }
    }

    /// <summary>
    /// Multiplies the x scale by ratio times factor and the x position by ratio, so each call
    /// compounds: with ratio 1.5 and factor 1, two calls scale x by 2.25.
    /// </summary>
    void FitScaleAndPos()
    { 
        transform.localScale = new Vector3(transform.localScale.x * mfAdjustRatio * mfAdjustFactor, transform.localScale.y, transform.localScale.z);
        transform.position = new Vector3(transform.position.x * mfAdjustRatio, transform.position.y, transform.position.z);
    }
}
