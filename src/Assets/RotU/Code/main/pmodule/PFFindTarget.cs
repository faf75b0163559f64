/*
 * Searches for an auto target through the skill routine, first immediately and then every
 * findTargetFrequency seconds, and stores each result in the shared ProjectileComponent. The step
 * finishes once a valid target is found.
 */
using UnityEngine;

namespace rot.main.pmodule
{
	using rot.main.components;
	using rot.main.skill;
	using rot.utils;

	public class PFFindTarget : IProjectileModule 
	{
		ProjectileComponent projComp;
		ActiveSkillRoutine skill;
		float delay;
		float countdown = 0;
		public PFFindTarget(ProjectileComponent projComp, ActiveSkillRoutine skill, float findTargetFrequency)
		{
			this.projComp = projComp;
			this.skill = skill;
			this.delay = findTargetFrequency;
			this.countdown = 0;
		}
		public override bool Process(float dt, ref Vector3 forwardDir, ref Vector3 posAbs, ref Vector3 movingDir) 
		{
			countdown -= dt;
			if(countdown <= 0)
			{
				// The current target's Id is passed in, or -1 when there is none.
				projComp.projectileTarget = skill.GetAutoTarget(projComp.projectileTarget == null ? -1 : projComp.projectileTarget.Id, Vector3.zero);
				if(Tools.IsValidEntity(projComp.projectileTarget))
				{
					return false;
				}
				else
				{
					countdown = delay;
				}
			}
			return true;
		}

		public override void Init()
		{
			countdown = 0;
		}
	}
}
