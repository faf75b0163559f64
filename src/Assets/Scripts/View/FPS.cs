using UnityEngine;

// The frame-rate counter the settings popup turns on and off (isShow): it measures the frames per second over each
// half second; drawing is the engine's part.
public class FPS : MonoBehaviour
{
	public static bool isShow;

	public float current;
	int frames;
	float elapsed;

	void Update()
	{
		frames++;
		elapsed += Time.unscaledDeltaTime;
		if (elapsed >= 0.5f)
		{
			current = frames / elapsed;
			frames = 0;
			elapsed = 0f;
		}
	}
}
