using rot.effectEditor;
using rot.main.skill;
using UnityEngine;
using rot.main.def;
using rot.main.components;
using Artemis;
using rot.main;
using utils.extension;

namespace rot.main.thenewskill
{
	// Token: 0x02000821 RID: 2081
	public class RainofHolySpearsSkill : TheNewActiveSkillRoutine
	{
		// Token: 0x060061FF RID: 25087 RVA: 0x00061BC0 File Offset: 0x0005FFC0
		public RainofHolySpearsSkill(Entity self, EntityAbilities abilities, SkillEffectData3 skillEffectData, PassiveSkillCreator passiveSkill) : base(self, abilities, skillEffectData, passiveSkill)
		{
			// The position is captured once at construction. Every hit lands at this spot even if
			// the caster moves later.
			this.damagePos = this.selfTransform.absolutePos;
			this.damagePosWorldView = this.selfTransform.absolutePosWorldView;
			// damageRange is already 5 here, because field initialisers run before the constructor
			// body. One damageArea is shared by all nine events.
			this.damageArea = new TransformComponent(this.damagePos, Vector3.right, new CircleCollider(this.damageRange));
			// Events 0 to 7 use ActionOnTarget. Event 8 uses ActionOnTargetKnockback, so it needs
			// at least nine frame events.
			this.AddCallbackEvent(0, new TheNewActiveSkillRoutine.Callback(this.DealDamage));
			this.AddCallbackEvent(1, new TheNewActiveSkillRoutine.Callback(this.DealDamage));
			this.AddCallbackEvent(2, new TheNewActiveSkillRoutine.Callback(this.DealDamage));
			this.AddCallbackEvent(3, new TheNewActiveSkillRoutine.Callback(this.DealDamage));
			this.AddCallbackEvent(4, new TheNewActiveSkillRoutine.Callback(this.DealDamage));
			this.AddCallbackEvent(5, new TheNewActiveSkillRoutine.Callback(this.DealDamage));
			this.AddCallbackEvent(6, new TheNewActiveSkillRoutine.Callback(this.DealDamage));
			this.AddCallbackEvent(7, new TheNewActiveSkillRoutine.Callback(this.DealDamage));
			this.AddCallbackEvent(8, new TheNewActiveSkillRoutine.Callback(this.DealDamageKnockback));
		}

		// Token: 0x06006200 RID: 25088 RVA: 0x00061CD4 File Offset: 0x000600D4
		public void DealDamage()
		{
			this.DetermineTargetsInCollider(this.damageArea, new ActiveSkillRoutine.ActionUnderCollider(this.ActionOnTarget));
		}

		// Token: 0x06006201 RID: 25089 RVA: 0x00061CED File Offset: 0x000600ED
		public void DealDamageKnockback()
		{
			this.DetermineTargetsInCollider(this.damageArea, new ActiveSkillRoutine.ActionUnderCollider(this.ActionOnTargetKnockback));
		}

		// Token: 0x06006202 RID: 25090 RVA: 0x00061D06 File Offset: 0x00060106
		public void ActionOnTarget(Entity target)
		{
			this.DealPercentDamage(target, new DamageInfo(target, this, 0.3f, 0.6f, this.self));
		}

		// Token: 0x06006203 RID: 25091 RVA: 0x00061D27 File Offset: 0x00060127
		public void ActionOnTargetKnockback(Entity target)
		{
			// The final event passes 4.8 and 0.8 where the regular hits pass 0.3 and 0.6.
			this.DealPercentDamage(target, new DamageInfo(target, this, 4.8f, 0.8f, this.self));
		}

		// Token: 0x04005747 RID: 22343
		private UnityEngine.Vector3 damagePos;

		// Token: 0x04005748 RID: 22344
		private UnityEngine.Vector3 damagePosWorldView;

		// Token: 0x04005749 RID: 22345
		private TransformComponent damageArea;

		// Token: 0x0400574A RID: 22346
		private float damageRange = 5f;
	}
}
