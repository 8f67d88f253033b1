using UnityEngine;

// This script is used to tilt the window when the mouse moves (like it's swimming in the water).

public class TiltWindow : MonoBehaviour
{
	public Vector2 range = new Vector2(5f, 3f);
	
	Transform mTrans;
	Quaternion mStart;
	
	Vector2 mRot = Vector2.zero;
	
	void Start ()
	{
		mTrans = transform;
		mStart = mTrans.localRotation;
	}
	
	void Update ()
	{
		Vector3 mp = Input.mousePosition;
		float halfWidth  = Screen.width  * 0.5f;
		float halfHeight = Screen.height * 0.5f;
		// Mouse offset from screen centre, scaled to -1..1 and clamped when the pointer leaves the
		// screen.
		float x = Mathf.Clamp((mp.x - halfWidth)  / halfWidth,  -1f, 1f);
		float y = Mathf.Clamp((mp.y - halfHeight) / halfHeight, -1f, 1f);
		mRot = Vector2.Lerp(mRot, new Vector2(x, y), Time.deltaTime * 5f);
		// Tilt is added to the starting rotation, at most range degrees each way.
		mTrans.localRotation = mStart * Quaternion.Euler(-mRot.y * range.y, mRot.x * range.x, 0f);
	}
}
