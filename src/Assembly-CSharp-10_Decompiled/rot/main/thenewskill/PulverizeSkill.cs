using rot.effectEditor;
using rot.main.skill;
using Artemis;
using rot.main;
using rot.utils;
using rot.main.def;
using rot.main.components;
using UnityEngine;

namespace rot.main.thenewskill
{
	// Token: 0x02000812 RID: 2066
	public class PulverizeSkill : TheNewActiveSkillRoutine
	{
		// Token: 0x060061D4 RID: 25044 RVA: 0x0061070C File Offset: 0x0060EB0C
		public PulverizeSkill(Entity self, EntityAbilities abilities, SkillEffectData3 skillEffectData, PassiveSkillCreator passiveSkill) : base(self, abilities, skillEffectData, passiveSkill)
		{
			// An unset float property reads 0. Any non-positive range falls back to 3.
			if (this.damageRange <= 0f)
			{
				this.damageRange = 3f;
			}
			this.AddCallbackEvent(0, new TheNewActiveSkillRoutine.Callback(this.callback0));
		}

		// Token: 0x1700086F RID: 2159
		// (get) Token: 0x060061D6 RID: 25046 RVA: 0x006107A5 File Offset: 0x0060EBA5
		// (set) Token: 0x060061D5 RID: 25045 RVA: 0x0061079D File Offset: 0x0060EB9D
		[SkillAttribute("damageRange")]
		public float damageRange { get; set; }

		// Token: 0x060061D7 RID: 25047 RVA: 0x006107B0 File Offset: 0x0060EBB0
		public void callback0()
		{
			// The centre is one radius ahead, so the circle's rear edge touches the caster. With
			// range 3 the circle covers 0 to 6 units in front.
			TransformComponent damageArea = new TransformComponent(this.selfTransform.absolutePos + this.selfTransform.forward * this.damageRange, Vector3.right, new CircleCollider(this.damageRange));
			this.DetermineTargetsInCollider(damageArea, new ActiveSkillRoutine.ActionUnderCollider(this.ActionOnTarget));
		}

		// Token: 0x060061D8 RID: 25048 RVA: 0x00061141 File Offset: 0x0005F541
		public void ActionOnTarget(Entity target)
		{
			this.DealPercentDamage(target, new DamageInfo(target, this, 4f, 1f, this.self));
		}
	}
}
