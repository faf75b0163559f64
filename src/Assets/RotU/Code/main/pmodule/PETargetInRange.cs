/*
 * Condition step that keeps a projectile running until it comes within a set range of a target,
 * then reports finished. The target can be an entity, a Transform optionally shifted by a
 * TransformComponent's worldViewDifference, or the ProjectileComponent's current projectileTarget.
 * The entity and Transform paths cache the position they resolve, and that cache is returned when
 * no source is usable.
 */
using UnityEngine;
using Artemis;
using rot.main.components;
using rot.utils;

namespace rot.main.pmodule
{
	public class PETargetInRange : IProjectileModule 
	{
		ProjectileComponent projComp;
		float squaredRequiredRange = 1;
		Transform goTrans;
		Entity target;
		Vector3 offset;
		TransformComponent transForWorldviewOffset = null;
		Vector3 lastTargetPos;
		public PETargetInRange(ProjectileComponent projComp, float requiredRange, Vector3 offset = new Vector3() )
		{
			this.projComp = projComp;
			// The range is stored squared so it can be compared with Tools.SquareDistance without
			// a square root; for example, a range of 3 is stored as 9.
			this.squaredRequiredRange = requiredRange *requiredRange;
			this.offset = offset;
		}
		public PETargetInRange(Transform targetTrans, float requiredRange,TransformComponent transForWorldviewOffset = null, Vector3 offset = new Vector3() )
		{
			this.goTrans = targetTrans;
			this.squaredRequiredRange = requiredRange *requiredRange;
			this.offset = offset;
			this.transForWorldviewOffset = transForWorldviewOffset;
		}
		public PETargetInRange(Entity target, float requiredRange, Vector3 offset = new Vector3() )
		{
			this.target = target;
			this.squaredRequiredRange = requiredRange *requiredRange;
			this.offset = offset;
		}
		public override bool Process(float dt, ref Vector3 forwardDir, ref Vector3 posAbs, ref Vector3 movingDir)
		{
			// Reaching the boundary counts as arrived, because the comparison uses <=.
			if(Tools.SquareDistance(posAbs, GetTargetPos()) <= squaredRequiredRange)
			{
				return false;
			}
			else
			{
				return true;
			}
		}
		Vector3 GetTargetPos()
		{
			// The sources are checked in a fixed order: an entity target first, then the
			// Transform, then the projectile component's target.
			if(Tools.IsValidEntity(target))
			{
				lastTargetPos = target.GetComponent<TransformComponent>().absolutePos+offset;
				return lastTargetPos;
			}
			else if(goTrans != null)
			{
				lastTargetPos = goTrans.position+offset+(transForWorldviewOffset == null ? Vector3.zero : transForWorldviewOffset.worldViewDifference);
				return lastTargetPos;
			}
			else
			{
				if(projComp == null || !Tools.IsValidEntity(projComp.projectileTarget))
				{
					return lastTargetPos;
				}
				return projComp.projectileTarget.GetComponent<TransformComponent>().absolutePos+offset;
			}
		}
	}
}
