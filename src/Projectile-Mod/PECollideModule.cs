/*
 * Projectile module that returns true until the ProjectileComponent reports a collision, then
 * returns false, without changing position or direction.
 */
using UnityEngine;
using rot.main.components;
namespace rot.main.pmodule{
	public class PECollideModule : IProjectileModule{
		public ProjectileComponent projComp;
		public PECollideModule(ProjectileComponent projComp){
			this.projComp = projComp;
		}
		public override bool Process (float dt, ref Vector3 forwardDir, ref Vector3 posAbs, ref Vector3 movingDir)
		{
			if (projComp.isCollided) return false;
			return true;
		}
	}
}
