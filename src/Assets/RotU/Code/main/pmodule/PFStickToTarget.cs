/*
 * Keeps a projectile moving with a target by adding the target's per-frame displacement to the
 * projectile's position. It finishes, and rearms for its next run, when the target moves farther
 * in one frame than maxVelocity times dt. The target is a Transform with an optional
 * worldViewDifference, otherwise the ProjectileComponent's projectileTarget. With neither, the
 * projectile's own position stands in as the tracked point.
 */
using UnityEngine;
using Artemis;

namespace rot.main.pmodule
{
	using rot.main.components;
	using rot.utils;

	public class PFStickToTarget : IProjectileModule 
	{
		ProjectileComponent projComp;
		Transform targetTransform;
		TransformComponent transForWorldviewOffset = null;
		float maxVelocity;
		float squaredMaxVelocity;
		bool isInit = false;
		Vector3 prePos;
		Vector3 curPos;

		public PFStickToTarget(ProjectileComponent projComp, float maxVelocity)
		{
			this.projComp = projComp;
			this.maxVelocity = maxVelocity;
			this.squaredMaxVelocity = maxVelocity*maxVelocity;
		}
		public PFStickToTarget(Transform targetTransform, float maxVelocity,TransformComponent transForWorldviewOffset = null)
		{
			this.targetTransform = targetTransform;
			this.maxVelocity = maxVelocity;
			this.squaredMaxVelocity = maxVelocity*maxVelocity;
			this.transForWorldviewOffset = transForWorldviewOffset;

		}
		public override bool Process(float dt, ref Vector3 forwardDir, ref Vector3 posAbs, ref Vector3 movingDir) 
		{
			if(!isInit)
			{
				prePos = GetPos(posAbs);
				isInit = true;
			}

			curPos = GetPos(posAbs);
			// The limit is checked squared; for example, maxVelocity 10 and dt 0.1 allow 1 unit of
			// movement per frame, which is a squared distance of 1.
			if(Tools.SquareDistance(curPos, prePos) <= squaredMaxVelocity*dt*dt)
			{
				posAbs += curPos-prePos;
				prePos = curPos;
				return true;
			}
			else
			{
				isInit = false;
				return false;
			}
		}

		public Vector3 GetPos(Vector3 defaultReturnPos)
		{
			if(targetTransform != null)
			{
				return targetTransform.position+ (transForWorldviewOffset == null ? Vector3.zero : transForWorldviewOffset.worldViewDifference);
			}
			else if(projComp != null && Tools.IsValidEntity(projComp.projectileTarget))
			{
				return projComp.projectileTarget.GetComponent<TransformComponent>().absolutePos;
				
			}
			else
			{
				return defaultReturnPos;
			}
		}
	}
}
