using rot.effectEditor;
using rot.main.skill;
using rot.utils;
using utils.extension;
using Artemis;
using rot.main;
using UnityEngine;
using rot.main.def;
using rot.main.components;
using drataTo.Utils;

namespace rot.main.thenewskill
{
	// Token: 0x02000840 RID: 2112
	public class Skill100076_3 : TheNewActiveSkillRoutine
	{
		// Token: 0x0600625D RID: 25181 RVA: 0x0060AE80 File Offset: 0x00609280
		public Skill100076_3(Entity self, EntityAbilities abilities, SkillEffectData3 skillEffectData, PassiveSkillCreator passiveSkill) : base(self, abilities, skillEffectData, passiveSkill)
		{
			this.explosionEffectPath = this.SetEffect(0);
			// Even events choose an explosion spot and odd events deal damage there. Index 0 is
			// even, so damageArea is set before any damage event runs.
			for (int i = 0; i < skillEffectData.frameEventCallback.Count; i++)
			{
				if (i % 2 == 0)
				{
					this.AddCallbackEvent(i, new TheNewActiveSkillRoutine.Callback(this.CallbackCreateExplosion));
				}
				else
				{
					this.AddCallbackEvent(i, new TheNewActiveSkillRoutine.Callback(this.CallbackDealdam));
				}
			}
		}

		// Token: 0x0600625E RID: 25182 RVA: 0x0006381C File Offset: 0x00060C1C
		public void CallbackCreateExplosion()
		{
			Vector3 vector = Vector3.zero;
			Vector3 target = Vector3.zero;
			// A random offset of 3 to 8 is passed. The first output is the damage centre; the
			// second is where the effect spawns.
			this.GetAutoTargetPos(out vector, out target, Tools.Random.RangeFloat(3f, 8f), true, default(Vector3), -1);
			this.damageArea = new TransformComponent(vector, Vector3.right, new CircleCollider(this.damageRange));
			ObjectPool.SpawnEffect(this.explosionEffectPath, target);
		}

		// Token: 0x0600625F RID: 25183 RVA: 0x0006388A File Offset: 0x00060C8A
		public void CallbackDealdam()
		{
			this.DetermineTargetsInCollider(this.damageArea, new ActiveSkillRoutine.ActionUnderCollider(this.ActionOnTarget));
		}

		// Token: 0x06006260 RID: 25184 RVA: 0x00062993 File Offset: 0x00060D93
		public void ActionOnTarget(Entity target)
		{
			this.DealPercentDamage(target, new DamageInfo(target, this, 4f, 1f, this.self));
		}

		// Token: 0x0400576B RID: 22379
		public string explosionEffectPath;

		// Token: 0x0400576C RID: 22380
		private TransformComponent damageArea;

		// Token: 0x0400576D RID: 22381
		public float damageRange = 3f;
	}
}
