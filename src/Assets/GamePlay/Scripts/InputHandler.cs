using UnityEngine;

// The touch as the game reads it: when it begins, and how far it moved since the last frame.
public class InputHandler : MonoBehaviour
{
	public static InputHandler instance;

	private Vector3 mLastPosition;

	void Awake()
	{
		instance = this;
	}

	/// <summary>
	/// Runs after every Update, so a delta read during Update spans exactly one frame.
	/// </summary>
	void LateUpdate()
	{
		mLastPosition = Input.mousePosition;
	}

	public bool isTouchBegan()
	{
		return Input.GetMouseButtonDown(0);
	}

	// The touch's move since the last frame, in screen widths.
	public Vector2 deltaXAndDeltaY()
	{
		Vector3 delta = Input.mousePosition - mLastPosition;
		// Both axes divide by the width to keep one scale: 100 px on a 1000 px wide screen gives
		// 0.1.
		return new Vector2(delta.x / Screen.width, delta.y / Screen.width);
	}
}
