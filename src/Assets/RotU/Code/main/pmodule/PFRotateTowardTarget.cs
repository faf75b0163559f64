/*
 * Turns movingDir toward a target each frame by at most the angular speed times dt radians,
 * keeping its length, and never finishes on its own. The target is resolved in priority order: a
 * valid entity, then the ProjectileComponent's projectileTarget, then a Transform shifted by an
 * optional worldViewDifference. The two entity paths cache the position they find.
 */
using UnityEngine;
using Artemis;

namespace rot.main.pmodule
{
	using rot.main.components;
	using rot.utils;

	public class PFRotateTowardTarget : IProjectileModule 
	{
		ProjectileComponent projComp;
		Entity target;
        Transform goTrans;
		float angleSpeedInRadian;
		float acce;
		#region  For projectile's angle speed reach maxSpd or minSpd then stop accelerate/decelerate
		float maxSpd;
		float minSpd;
		#endregion
		TransformComponent transForWorldviewOffset = null;
		Vector3 lastTargetPos;
		public PFRotateTowardTarget(ProjectileComponent projComp, float angleSpeedInRadian, float acce = 0, float maxSpd = 1000000000f, float minSpd = -1000000000f)
		{
			this.projComp = projComp;
			this.goTrans = null;
			this.angleSpeedInRadian = angleSpeedInRadian;
			this.acce = acce;
			this.maxSpd = maxSpd;
			this.minSpd = minSpd;
		}
		public PFRotateTowardTarget(Transform goTrans, float angleSpeedInRadian, float acce = 0, float maxSpd = 1000000000f, float minSpd = -1000000000f, TransformComponent transForWorldviewOffset = null)
		{
			this.goTrans = goTrans;
			this.projComp = null;
			this.angleSpeedInRadian = angleSpeedInRadian;
			this.acce = acce;
			this.maxSpd = maxSpd;
			this.minSpd = minSpd;
			this.transForWorldviewOffset = transForWorldviewOffset;
		}
		public PFRotateTowardTarget(Entity target, float angleSpeedInRadian, float acce = 0, float maxSpd = 1000000000f, float minSpd = -1000000000f)
		{
			this.target = target;
			this.angleSpeedInRadian = angleSpeedInRadian;
			this.acce = acce;
			this.maxSpd = maxSpd;
			this.minSpd = minSpd;
		}
		public override bool Process(float dt, ref Vector3 forwardDir, ref Vector3 posAbs, ref Vector3 movingDir) 
		{
			// Acceleration applies only while the speed is strictly inside minSpd..maxSpd, so it
			// can pass a bound by one step. For example, speed 1, acce 2, maxSpd 1.5 and dt 0.5
			// give a speed of 2, and acceleration stops there.
			if(acce != 0 && angleSpeedInRadian < maxSpd && angleSpeedInRadian > minSpd)
			{
				angleSpeedInRadian += acce*dt;
			}
			movingDir = Vector3.RotateTowards( 
				movingDir, 
				GetTargetPos() -posAbs,
				angleSpeedInRadian*dt , 
				0 
				);
			return true;
		}

		Vector3 GetTargetPos()
		{
			if(Tools.IsValidEntity(target))
			{
				lastTargetPos = target.GetComponent<TransformComponent>().absolutePos;
				return lastTargetPos;
			}
			else if(projComp != null && Tools.IsValidEntity(projComp.projectileTarget))
			{
				lastTargetPos = projComp.projectileTarget.GetComponent<TransformComponent>().absolutePos;
				return lastTargetPos;
			}
			else if(goTrans == null)
			{
				// With no valid entity and no Transform, the last cached entity position is
				// reused, or the zero vector if none was ever found.
				return lastTargetPos;
			}
			else
			{
				return goTrans.position+ (transForWorldviewOffset == null ? Vector3.zero : transForWorldviewOffset.worldViewDifference);
			}
		}
	}
}
