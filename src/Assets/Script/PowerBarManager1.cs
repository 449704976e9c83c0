/*
 * Holds power bar fields and calls _PowerBarHandler every frame; the handler only tests
 * _Increasing and changes no state.
 */
using UnityEngine;

public class PowerBarManager1 : MonoBehaviour
{
		public GameObject _PowerBarFrontBar;
		public  float thePower;
		public float _PowerBarWidth = 154;
		public float _PowerBarSpeed = 25;
		public bool _Increasing = true;

		void Start ()
		{
		}

		void Update ()
		{
		_PowerBarHandler ();
	
		}

		public void _PowerBarHandler ()
		{
				if (_Increasing) {
				}
		}
}
