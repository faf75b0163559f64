using UnityEngine;

namespace jallavik.DisableLogging
{
	// Put in the first scene, it turns DLog off until the game config asks for logs.
	public class DLogOption : MonoBehaviour
	{
		public static DLogOption instance;

		void Awake()
		{
			instance = this;
			DLog.enabled = false;
		}

		public void EnableLogByConfig()
		{
			DLog.enabled = true;
		}
	}
}
