// Stand-in for Xft's XWeaponTrail (weapon trail effect for Unity): draws nothing; it keeps whether the trail is on.
using UnityEngine;

namespace Xft
{
	public class XWeaponTrail : MonoBehaviour
	{
		bool trailOn;

		public void Activate()
		{
			trailOn = true;
		}

		public void Deactivate()
		{
			trailOn = false;
		}
	}
}
