using rot.effectEditor;
using rot.main.skill;
using UnityEngine;
using rot.utils;
using Artemis;
using rot.main;
using utils.extension;
using rot.main.def;
using rot.main.components;

namespace rot.main.thenewskill
{
	// Token: 0x02000820 RID: 2080
	public class RainofArrowsSkill : TheNewActiveSkillRoutine
	{
		// Token: 0x060061FC RID: 25084 RVA: 0x00061AD8 File Offset: 0x0005FED8
		public RainofArrowsSkill(Entity self, EntityAbilities abilities, SkillEffectData3 skillEffectData, PassiveSkillCreator passiveSkill) : base(self, abilities, skillEffectData, passiveSkill)
		{
			// Both events run CallbackDealdam. Each call recomputes the auto-target position, so
			// the second volley can land somewhere other than the first.
			this.AddCallbackEvent(0, new TheNewActiveSkillRoutine.Callback(this.CallbackDealdam));
			this.AddCallbackEvent(1, new TheNewActiveSkillRoutine.Callback(this.CallbackDealdam));
		}

		// Token: 0x060061FD RID: 25085 RVA: 0x00061B18 File Offset: 0x0005FF18
		public void CallbackDealdam()
		{
			Vector3 vector;
			Vector3 vector2;
			this.GetAutoTargetPos(out vector, out vector2, 0f, true, default(Vector3), -1);
			// Fixed radius of 4 around the auto-target position.
			TransformComponent damageArea = new TransformComponent(vector, Vector3.right, new CircleCollider(this.damageRange));
			this.DetermineTargetsInCollider(damageArea, new ActiveSkillRoutine.ActionUnderCollider(this.ActionOnTarget));
		}

		// Token: 0x060061FE RID: 25086 RVA: 0x00061BA8 File Offset: 0x0005FFA8
		public void ActionOnTarget(Entity target)
		{
			this.DealPercentDamage(target, new DamageInfo(target, this, 1.2f, 1f, this.self));
		}

		// Token: 0x04005746 RID: 22342
		public float damageRange = 4f;
	}
}
