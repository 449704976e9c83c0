/*
 * Holds a TextMesh reference and a flag; Start does nothing with them.
 */
using UnityEngine;

public class ChangeFontSize : MonoBehaviour
{
    public TextMesh _t1;
    public bool _great;
 
    void Start()
    {
     
        
    }
}
