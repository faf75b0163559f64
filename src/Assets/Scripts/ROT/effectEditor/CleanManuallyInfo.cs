using UnityEngine;

namespace rot.effectEditor
{
	// An effect object to recycle when its time is up or the skill ends.
	public class CleanManuallyInfo
	{
		public GameObject go;
		public float countdown;

		public CleanManuallyInfo(GameObject go, float countdown)
		{
			this.go = go;
			this.countdown = countdown;
		}
	}
}
