using System;
using UnityEngine;

// The battle's movement joystick (an NGUI widget): a press starts a move, each drag reports the thumb's offset from
// where the press began (at most `radius`), the release ends the move.
public class RotJoystick : MonoBehaviour
{
	public float radius = 100f;
	public Action onStartDelegate;
	public Action<Vector2> onDragDelegate;
	public Action onFinishDelegate;

	bool pressed;
	Vector2 offset;

	public void EnableWithPosition(Vector3 position)
	{
		transform.position = position;
		gameObject.SetActive(true);
	}

	public void OnPress(bool isPressed)
	{
		if (isPressed == pressed)
			return;
		pressed = isPressed;
		offset = Vector2.zero;
		if (isPressed)
		{
			if (onStartDelegate != null)
				onStartDelegate();
		}
		else if (onFinishDelegate != null)
			onFinishDelegate();
	}

	public void OnDrag(Vector2 delta)
	{
		if (!pressed)
			return;
		offset += delta;
		if (offset.magnitude > radius)
			offset = offset.normalized * radius;
		if (onDragDelegate != null)
			onDragDelegate(offset);
	}
}
