using rot.effectEditor;
using rot.main.skill;
using Artemis;
using rot.main;
using utils.extension;
using UnityEngine;
using rot.utils;
using rot.main.def;
using rot.main.components;
using drataTo.Utils;
using utils;

namespace rot.main.thenewskill
{
	// Token: 0x02000806 RID: 2054
	public class PowerBlowSkill : TheNewActiveSkillRoutine
	{
		// Token: 0x060061BE RID: 25022 RVA: 0x0061007C File Offset: 0x0060E47C
		public PowerBlowSkill(Entity self, EntityAbilities abilities, SkillEffectData3 skillEffectData, PassiveSkillCreator passiveSkill) : base(self, abilities, skillEffectData, passiveSkill)
		{
			this.AddCallbackEvent(0, new TheNewActiveSkillRoutine.Callback(this.CallbackDealdam));
		}

		// Token: 0x060061BF RID: 25023 RVA: 0x006100B0 File Offset: 0x0060E4B0
		public void CallbackDealdam()
		{
			Vector3 vector;
			Vector3 vector2;
			// Only the first output position is used as the circle centre; the second is
			// discarded.
			this.GetAutoTargetPos(out vector, out vector2, 0f, true, default(Vector3), -1);
			// A circle collider does not depend on orientation, so any forward vector works here.
			TransformComponent damageArea = new TransformComponent(vector, Vector3.right, new CircleCollider(this.damageRange));
			this.DetermineTargetsInCollider(damageArea, new ActiveSkillRoutine.ActionUnderCollider(this.ActionOnTarget));
		}

		// Token: 0x060061C0 RID: 25024 RVA: 0x00061141 File Offset: 0x0005F541
		public void ActionOnTarget(Entity target)
		{
			this.DealPercentDamage(target, new DamageInfo(target, this, 2f, 1f, this.self));
		}

		// Token: 0x0400570D RID: 22285
		public float damageRange = 1.8f;
	}
}
