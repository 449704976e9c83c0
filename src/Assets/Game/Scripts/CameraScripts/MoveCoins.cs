using UnityEngine;

/// <summary>
/// Flies the object to _targetPoint and destroys it on arrival. With a zero speed it never arrives.
/// </summary>
public class MoveCoins : MonoBehaviour {

	public Vector3 _targetPoint;
	public float _speed;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        transform.position = Vector3.MoveTowards(transform.position,_targetPoint, _speed * Time.deltaTime);

		// MoveTowards ends exactly on the target, so this threshold is reached on the arrival
		// frame.
		if(Vector3.Distance(transform.position,_targetPoint)<0.1f)
		{
            SoundControll._instances.PlaySfx(2);
            Destroy(gameObject);
        }
	
	}
}
