/*
 * Holds an anchor object reference and a private flag; its methods are empty.
 */
using UnityEngine;

public class FishStrenghtBarManager : MonoBehaviour
{
	
		public	GameObject  _AncorPoint;
		private bool _mbDeActivate;

		void Start ()
		{
	
		}

		void Update ()
		{
	
		}
}
