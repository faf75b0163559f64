using rot.utils;
using UnityEngine;

// The map editor's keyboard: arrows move the camera over the map, Q and E turn it, Z and X zoom in and out;
// each asks SystemCallback (the EditorInputSystem).
public class EditorInputListener : MonoBehaviour
{
	const float MOVE_SPEED = 10f;
	const float TURN_SPEED = 90f;
	const float ZOOM_SPEED = 10f;

	public ICallback SystemCallback;

	void Update()
	{
		if (SystemCallback == null)
			return;
		float dt = Time.deltaTime;
		Vector3 move = Vector3.zero;
		if (Input.GetKey(KeyCode.UpArrow)) move.z += 1f;
		if (Input.GetKey(KeyCode.DownArrow)) move.z -= 1f;
		if (Input.GetKey(KeyCode.RightArrow)) move.x += 1f;
		if (Input.GetKey(KeyCode.LeftArrow)) move.x -= 1f;
		if (move != Vector3.zero)
			SystemCallback.Callback(ActionType.MOVE_CAMERA, move.normalized * MOVE_SPEED * dt);
		if (Input.GetKey(KeyCode.Q)) SystemCallback.Callback(ActionType.ROTATE_CAMERA, -TURN_SPEED * dt);
		if (Input.GetKey(KeyCode.E)) SystemCallback.Callback(ActionType.ROTATE_CAMERA, TURN_SPEED * dt);
		if (Input.GetKey(KeyCode.Z)) SystemCallback.Callback(ActionType.ZOOM_CAMERA, ZOOM_SPEED * dt);
		if (Input.GetKey(KeyCode.X)) SystemCallback.Callback(ActionType.ZOOM_CAMERA, -ZOOM_SPEED * dt);
	}
}
