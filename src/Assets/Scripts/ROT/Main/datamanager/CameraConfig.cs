using System.Collections.Generic;
using UnityEngine;
using rot.main.datamanager;

// The battle camera's set-up (an asset: Config/Camera/DefaultCamera, or a map's own ChangeCameraSettings):
// how the auto camera zooms out to keep every tracked fighter in view, per camera type.
public class CameraConfig : ScriptableObject
{
	public List<CameraInfo> cameraInfos = new List<CameraInfo>();

	public CameraInfo GetCameraInfo(CameraType type)
	{
		if (cameraInfos != null)
		{
			for (int i = 0; i < cameraInfos.Count; i++)
			{
				if (cameraInfos[i] != null && cameraInfos[i].type == type)
				{
					return cameraInfos[i];
				}
			}
		}
		return new CameraInfo { type = type };
	}
}

[System.Serializable]
public class CameraInfo
{
	public CameraType type;
	// distance kept behind the focus, less zoomFactor per squared unit of spread of the fighters
	public float zoomOffset = -10f;
	public float zoomFactor = 0.05f;
	public float zoomSmooth = 2f;
}
