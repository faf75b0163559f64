/*
 * While the battle runs, ticks down every cooldown in SkillCooldownManager, clamping each at zero.
 * For each key it also reduces the start delay. Skill cooldowns keep falling while that delay is
 * above zero; for example, a cooldown of 0.3 after a 0.5-second step is stored as 0.
 */
using System.Collections.Generic;
using Artemis;
using Artemis.System;
using rot.main.datamanager;
using UnityEngine;
using drataTo.Utils.Core;

namespace rot.main.systems
{
	public class SkillCooldownSystem : EntitySystemWithTime
	{
		public SkillCooldownSystem(bool subscribeSimTime) : base(subscribeSimTime)
		{

		}

		public	override void Process (float deltaTime)
		{
			if (Service.Get<GameStaticData>().gameCurState != GameSceneState.Processing)
			{
				return ;
			}

			SkillCooldownManager	mgr = Service.Get<SkillCooldownManager>() ;
			foreach (KeyValuePair<string, List<float>> cds in mgr.GetAllCooldowns())
			{
				float	delayCd = mgr.GetDelayCd(cds.Key) ;
				if (delayCd > 0)
				{
					delayCd -= deltaTime ;
					if (delayCd < 0)
					{
						delayCd = 0 ;
					}
					mgr.SetDelayCd(cds.Key, delayCd) ;
				}
				for (int i=0; i<cds.Value.Count; i++)
				{
					float	cd = cds.Value[i] ;
					cd -= deltaTime ;
					if (cd < 0)
					{
						cd = 0 ;
					}
					mgr.SetCooldown(cds.Key, i, cd);
				}
			}
		}
	}
}
