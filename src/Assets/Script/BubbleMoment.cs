/*
 * Moves the object towards a point at height _maxY with a random x offset, and parents it under
 * the object named "Eniv1", or destroys itself if that object is missing. Ten seconds after
 * starting it spawns one _bubble at height _minY, and it destroys itself once it has no children.
 */
using UnityEngine;

public class BubbleMoment : MonoBehaviour {

public float _speed;
public float _minY;
public float _maxY;
float mCurrentPointY;
Transform mMyObject;
Vector3 mcurrentPoint;
public GameObject _bubble;
float mtime;
bool monetime;
// Use this for initialization
	void Start () {
		mMyObject = this.transform;
		mcurrentPoint = new Vector3(mMyObject.position.x+Random.Range(-0.2f,0.5f),_maxY,mMyObject.position.z);
		mtime = Time.time;
	GameObject pEnviromentObject;
		pEnviromentObject = GameObject.Find("Eniv1");
		if(pEnviromentObject!=null)
		{
			mMyObject.parent = pEnviromentObject.transform;
		}else{
			Destroy(this.gameObject);
		}

	}
	
	// Update is called once per frame
	void Update () {
		// Lerp by _speed*deltaTime covers a share of the remaining distance each frame, so
		// movement slows near the target; for example, _speed 2 at 60 fps moves about 3.3% per
		// frame.
		mMyObject.position = Vector3.Lerp(mMyObject.position, mcurrentPoint, _speed * Time.deltaTime);
		if(mMyObject.position.y >= _maxY)
		{
		}
		if((Time.time - mtime) > 10 && !monetime)
		{
			Instantiate(_bubble,new Vector3(0.4f + Random.Range(-0.2f,0.1f),_minY,mMyObject.position.z),Quaternion.identity);
			monetime = true;
		}
		if(transform.childCount == 0)
			Destroy(this.gameObject);
	}
}
