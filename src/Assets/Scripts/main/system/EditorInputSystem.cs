using Artemis.System;
using rot.utils;
using UnityEngine;

namespace rot.main.systems
{
	// The map editor's camera: the editor's input listener asks it to move the camera over the map (MOVE_CAMERA with
	// a ground offset), turn it about the vertical axis (ROTATE_CAMERA, degrees) or bring it nearer (ZOOM_CAMERA).
	public class EditorInputSystem : EntitySystem, ICallback
	{
		const float MIN_ZOOM = 2f;

		public EditorInputSystem()
		{
		}

		public override void Process()
		{
		}

		static Transform Rig()
		{
			Camera cam = Camera.main;
			if (cam == null)
				return null;
			Transform t = cam.transform;
			while (t.parent != null)
				t = t.parent;
			return t;
		}

		public void Callback(ActionType action, params object[] cookie)
		{
			Transform rig = Rig();
			if (rig == null || cookie == null || cookie.Length == 0)
				return;
			switch (action)
			{
			case ActionType.MOVE_CAMERA:
				if (cookie[0] is Vector3)
				{
					Vector3 d = (Vector3)cookie[0];
					rig.position = rig.position + Quaternion.AngleAxis(rig.eulerAngles.y, Vector3.up) * new Vector3(d.x, 0f, d.z);
				}
				break;
			case ActionType.ROTATE_CAMERA:
				if (cookie[0] is float)
					rig.rotation = Quaternion.AngleAxis((float)cookie[0], Vector3.up) * rig.rotation;
				break;
			case ActionType.ZOOM_CAMERA:
				if (cookie[0] is float)
				{
					Transform cam = Camera.main.transform;
					if (cam == rig)
						rig.position = rig.position + rig.forward * (float)cookie[0];
					else if ((cam.localPosition + Vector3.forward * (float)cookie[0]).magnitude >= MIN_ZOOM)
						cam.localPosition = cam.localPosition + cam.localRotation * Vector3.forward * (float)cookie[0];
				}
				break;
			}
		}
	}
}
