using UnityEngine;

// The planar shadow pass of a scene: it casts the characters' shadows away from one light of the map (the first
// enabled one; the drawing itself is the engine's part).
public class ShadowPlanarPostFx : MonoBehaviour
{
	public Light shadowLight;

	public static Light GetLight(Light[] lights)
	{
		if (lights == null)
			return null;
		for (int i = 0; i < lights.Length; i++)
			if (lights[i] != null && lights[i].enabled)
				return lights[i];
		return null;
	}

	public void SetLight(Light light)
	{
		shadowLight = light;
	}
}
