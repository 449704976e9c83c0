using UnityEngine;

public class ChangeImage : MonoBehaviour {
public Transform _Object;	
public Texture[] _image;
float mtime;

public float _delay;
int counter;
// Use this for initialization
	void Start () {
	mtime = Time.time;	
	}
	
	// Update is called once per frame
	void Update () {
		if((Time.time - mtime)  > _delay)
		{
			mtime = Time.time;
			// Wraps back to the first texture after the last one, swapping every _delay seconds.
			if(counter >= _image.Length)
			{
				counter  =0;
			}
			_Object.transform.renderer.material.mainTexture = _image[counter++];
		}
	}
}
