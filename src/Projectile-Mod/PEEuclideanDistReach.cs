/*
 * Projectile module that records the position on its first call and returns true while the
 * straight-line distance from that point stays within the maximum.
 */
using UnityEngine;

namespace rot.main.pmodule{
	public class PEEuclideanDistReach : IProjectileModule{

		float squaredMaxDistance;
		bool isInit = false;
		Vector3 startPos;
		public PEEuclideanDistReach(float maxDistance){
			squaredMaxDistance = maxDistance * maxDistance;
		}
		public override bool Process (float dt, ref Vector3 forwardDir, ref Vector3 posAbs, ref Vector3 movingDir)
		{
			if (!isInit){
				startPos = posAbs;
				isInit = true;
			}
			if (rot.utils.Tools.SquareDistance(startPos, posAbs) <= squaredMaxDistance){
				return true;
			}else{
				// Resetting lets the next call record a new start position.
				isInit = false;
				return false;
			}
		}
	}
}
