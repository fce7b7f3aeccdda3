using UnityEngine;

/// <summary>
/// Spin the object around when it is dragged with the mouse.
/// </summary>

[AddComponentMenu("NGUI/Examples/Spin With Mouse")]
public class SpinWithMouse : MonoBehaviour
{
	public Transform target;
	
	Transform mTrans;
	
	/// <summary>
	/// Spin speed.
	/// </summary>
	
	public float speed = 1f;
	
	void Start () { mTrans = transform; }
	
	/// <summary>
	/// Spin the object.
	/// </summary>
	
	void OnDrag (Vector2 delta)
	{
		// Clearing the click notification keeps the release after a drag from also counting as a
		// click.
		UICamera.currentTouch.clickNotification = UICamera.ClickNotification.None;
		// The target is rotated if one is set, otherwise this object. The turn is about local Y at
		// half a degree per pixel times speed. Example: delta.x 20 with speed 1 turns -10 degrees.
		if (target != null)
			target.localRotation = Quaternion.Euler(0f, -0.5f * delta.x * speed, 0f) * target.localRotation;
		else
			mTrans.localRotation = Quaternion.Euler(0f, -0.5f * delta.x * speed, 0f) * mTrans.localRotation;
	}
}
