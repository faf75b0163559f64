using UnityEngine;

// Set on a map model: its fog colour and its baked lighting, which ChangeLightMap makes the scene's current
// lighting when the map is loaded (the lightmaps themselves are the engine's part).
public class ChangeLightSettings : MonoBehaviour
{
	public static ChangeLightSettings current;

	public Color fogColor = Color.black;

	public void ChangeLightMap()
	{
		current = this;
	}
}
