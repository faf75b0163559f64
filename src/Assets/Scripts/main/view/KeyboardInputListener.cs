using rot.utils;
using UnityEngine;

// Keyboard play for the battle arena (editor and desktop): W A S D move like the joystick, J attacks, K casts the
// leader's skill, 1-4 call the team members; the inputs go to SystemCallback (the ManualInputSystem).
public class KeyboardInputListener : MonoBehaviour
{
	public ICallback SystemCallback;

	bool moving;

	void Update()
	{
		if (SystemCallback == null)
			return;
		Vector3 dir = Vector3.zero;
		if (Input.GetKey(KeyCode.W)) dir.z += 1f;
		if (Input.GetKey(KeyCode.S)) dir.z -= 1f;
		if (Input.GetKey(KeyCode.D)) dir.x += 1f;
		if (Input.GetKey(KeyCode.A)) dir.x -= 1f;
		if (dir != Vector3.zero)
		{
			if (!moving)
				SystemCallback.Callback(ActionType.JOYSTICK_MOVE_START, null);
			moving = true;
			SystemCallback.Callback(ActionType.JOYSTICK_MOVE, new object[] { dir.normalized });
		}
		else if (moving)
		{
			moving = false;
			SystemCallback.Callback(ActionType.JOYSTICK_MOVE_END, null);
		}
		if (Input.GetKeyDown(KeyCode.J)) SystemCallback.Callback(ActionType.INPUT_ATTACK, null);
		if (Input.GetKeyDown(KeyCode.K)) SystemCallback.Callback(ActionType.INPUT_SKILL, null);
		if (Input.GetKeyDown(KeyCode.Alpha1)) SystemCallback.Callback(ActionType.INPUT_MEMBER_1, null);
		if (Input.GetKeyDown(KeyCode.Alpha2)) SystemCallback.Callback(ActionType.INPUT_MEMBER_2, null);
		if (Input.GetKeyDown(KeyCode.Alpha3)) SystemCallback.Callback(ActionType.INPUT_MEMBER_3, null);
		if (Input.GetKeyDown(KeyCode.Alpha4)) SystemCallback.Callback(ActionType.INPUT_MEMBER_4, null);
	}
}
