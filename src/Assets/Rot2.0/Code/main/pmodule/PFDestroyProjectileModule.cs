/*
 * Ends a projectile in a single step and always reports finished. If built with a skill, the
 * projectile entity is removed through that skill's list. Otherwise the GameObject is recycled to
 * ObjectPool.
 */
using UnityEngine;
using rot.main.thenewskill;

namespace rot.main.pmodule
{
	public class PFDestroyProjectileModule : IProjectileModule 
	{
		public GameObject go;
		public TheNewActiveSkillRoutine skill;
		public Artemis.Entity projectile;

		public PFDestroyProjectileModule(TheNewActiveSkillRoutine skill, Artemis.Entity projectile)
		{
			this.skill =skill;
			this.projectile = projectile;
		}

		public PFDestroyProjectileModule(GameObject go)
		{
			this.go = go;
		}

		public override bool Process(float dt, ref Vector3 forwardDir, ref Vector3 posAbs, ref Vector3 movingDir) 
		{
			if(skill != null)
			{
				skill.RemoveProjectileEntityFromList(projectile);
			}
			else if(go != null)
			{
				ObjectPool.Recycle(go);
			}
			return false;
		}
	}
}
