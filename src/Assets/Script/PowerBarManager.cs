/*
 * Drives a cycling power meter. Update advances a power value, wraps it to zero at the bar width,
 * maps it onto a distance between _minPoint and _maxpoint for GameManager, and shows the fill
 * through the material's _Cutoff. UpdateProgress and the SmoothProgress coroutine move the fill
 * toward a target value.
 */
using UnityEngine;
using System.Collections;

public class PowerBarManager : MonoBehaviour
{
		public static PowerBarManager instance;
		public  float _ProgressValue;
		public  float _ProgressBarSpeed;
		public ProgressType mProgress;
		public bool _SmoothProgress;
		public bool _FillOnStart;
		private float mfPercent;
		private float mfTotalDistance;
		private float mfCurretDistance;
		public  float thePower;
		public float _PowerBarWidth = 156;
		public float _PowerBarSpeed = 1000;
		private float mZcurrentPoint;
		public float _minPoint = 101;
		public float _maxpoint = 217;
		float oldpower;
		void Start ()
		{
		instance = this;
				if (mProgress == ProgressType.PROGRESS_INCREMENTAL)
						mfPercent = 0;
				else
						mfPercent = 1;
				if (_FillOnStart) {
						_ProgressValue = Random.Range (0.8f, 1f);
						StartCoroutine ("SmoothProgress");
				}
				GameManager.instance.mCurrentDis = _minPoint;
		}

		void Update ()
		{
				// Power grows by _PowerBarSpeed units per second and restarts at 0 on reaching the
				// width, so the bar sweeps repeatedly in one direction.
				thePower += Time.deltaTime * _PowerBarSpeed;
				oldpower = thePower;
				thePower = Mathf.Clamp (thePower, 0, _PowerBarWidth);
				if (thePower >= _PowerBarWidth)
						thePower = 0;
				mfPercent = 1 - (thePower / _PowerBarWidth);
				// This reduces to _minPoint + (_maxpoint - _minPoint) * thePower / width. With the
				// defaults and power 78 of 156, percent is 0.5 and the distance is 101 + 116 * 0.5
				// = 159.
				GameManager.instance.mCurrentDis = (_maxpoint - _minPoint) / -1 * (mfPercent - 1) + _minPoint;
        renderer.material.SetFloat("_Cutoff", mfPercent * .99f);
   
		}

		[ContextMenu("UpdateProgress")]
		public void UpdateProgress ()
		{
				float CurrentProgressValue = _ProgressValue;
		
				if (_SmoothProgress) {
						if (mProgress == ProgressType.PROGRESS_INCREMENTAL)
								_ProgressValue = CurrentProgressValue >= 1 ? 1 : CurrentProgressValue;
						else
								_ProgressValue = CurrentProgressValue <= 0 ? 0 : CurrentProgressValue;
						// The coroutine is stopped and started by name, so a running fill restarts
						// toward the new value instead of two running at once.
						StopCoroutine ( "SmoothProgress" );
						StartCoroutine ("SmoothProgress");
				} else
						mfPercent = CurrentProgressValue;
		}

		/// <summary>
		/// Steps mfPercent toward _ProgressValue by _ProgressBarSpeed per second, one step per
		/// frame, until the target is reached from the side the progress type expects.
		/// </summary>
		IEnumerator SmoothProgress ()
		{
				if (mProgress == ProgressType.PROGRESS_INCREMENTAL) {
						while (mfPercent < _ProgressValue) {
								mfPercent = Mathf.MoveTowards (mfPercent, _ProgressValue, _ProgressBarSpeed * Time.deltaTime);
			                    renderer.material.SetFloat ("_Cutoff", 1f - mfPercent); 
								yield return null;
						}
				} else {
						while (mfPercent > _ProgressValue) {
								mfPercent = Mathf.MoveTowards (mfPercent, _ProgressValue, _ProgressBarSpeed * Time.deltaTime);
								  renderer.material.SetFloat ("_Cutoff", 1f - mfPercent); 
								yield return null;
						}
				}
		}
}
