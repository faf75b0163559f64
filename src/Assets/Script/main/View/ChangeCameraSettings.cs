using UnityEngine;

// Set on a map model whose battle camera differs from the default one: the camera set-up to use there.
public class ChangeCameraSettings : MonoBehaviour
{
	public CameraConfig mainCamera;
}
