using UnityEngine;

namespace utils.hudtext
{
	// The battle's floating-text colour set-up (the Config/HUD/HUDColorConfig prefab), kept on HUDConfigInScene.
	public class HUDTextData : MonoBehaviour
	{
	}
}
