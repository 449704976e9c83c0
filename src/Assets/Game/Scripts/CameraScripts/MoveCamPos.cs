/*
 * Maps the x position of mcam to a numbered band in counter, 1 through 9, and raises _changeImage
 * whenever it sets counter. Each band is tested only while _changeImage is false, and nothing in
 * this class clears the flag, so the first band recorded holds until other code resets it.
 */
using UnityEngine;

public class MoveCamPos : MonoBehaviour {
	
	public Transform mcam;
	public static MoveCamPos _instances;
	
	public int counter;
	public bool _changeImage;
	void Start () {
	_instances  = this;
	
		counter = 0;
	}
	
	// Update is called once per frame
	
	void Update () 
	{
		// Bands are about 5 units wide, starting above -0.1. For example, x = 12 fails every test
		// except the third (9.94 to 14.94) and sets counter to 3. The counter != n guard skips the
		// band already recorded.
		if(counter!=1)
		{
		if(mcam.position.x>-0.1f)
		{
		if(mcam.position.x <4.94f && !_changeImage)
		{
				counter = 1;
			_changeImage = true;
		}
		}
		}
		
		if(counter!=2)
		{
		if(mcam.position.x>=4.94f)
		{
		if(mcam.position.x <9.94f && !_changeImage)
		{
				counter = 2;
			_changeImage = true;
		}
		}
		}
		
		if(counter!=3)
		{
		if(mcam.position.x>=9.94f)
		{
		if(mcam.position.x <14.94f && !_changeImage)
		{
				counter = 3;
			_changeImage = true;
		}
		}
		}
		
		
		if(counter!=4)
		{
		if(mcam.position.x>=14.94f)
		{
		if(mcam.position.x <19.94f && !_changeImage)
		{
			counter = 4;
			_changeImage = true;
		}
		}
		}
		
		
		
		
		if(counter!=5)
		{
		if(mcam.position.x>=19.94f)
		{
		if(mcam.position.x <23.94f && !_changeImage)
		{
			counter = 5;
			_changeImage = true;
		}
		}
		}
		
		if(counter!=6)
		{
		if(mcam.position.x>=23.94f)
		{
		if(mcam.position.x <28.94f && !_changeImage)
		{
			counter = 6;
			_changeImage = true;
		}
		}
		}
		
		
		if(counter!=7)
		{
		if(mcam.position.x>=28.94f)
		{
		if(mcam.position.x <33.94f && !_changeImage)
		{
			counter = 7;
			_changeImage = true;
		}
		}
		}
		
		
		if(counter!=8)
		{
		if(mcam.position.x>=33.94f)
		{
		if(mcam.position.x <38.94f && !_changeImage)
		{
			counter = 8;
			_changeImage = true;
		}
		}
		}
		
		
		// The last band is open-ended: any x above 38.94 sets 9.
		if(counter!=9)
		{
		if(mcam.position.x>38.94f)
		{
		if( !_changeImage)
		{
			counter = 9;
			_changeImage = true;
		}
		}
		}
		
		
		
	}
}
