/*
 * This routine replaces the per-target action of the Skill1002993 routine it extends. If RemoveCC
 * succeeds in stripping a MobilityDownSkill effect from the target, the hit instead deals five
 * times attack power times the multiplier, reduced by defence, with a stronger effect and a sound.
 * Otherwise it deals ordinary percent damage with the normal hit effect.
 */
using Artemis;
using rot.effectEditor;
using rot.main;
using rot.main.def;
using rot.main.components;
using rot.main.skill;
using UnityEngine;

namespace rot.main.thenewskill
{
	// Token: 0x02000845 RID: 2117
	public class Skill1001583 : Skill1002993
	{
		// Token: 0x06006276 RID: 25206 RVA: 0x0006394F File Offset: 0x00060D4F
		public Skill1001583(Entity self, EntityAbilities abilities, SkillEffectData3 skillEffectData, PassiveSkillCreator passiveSkill) : base(self, abilities, skillEffectData, passiveSkill)
		{
			this.behitEffect = this.SetEffect(0);
			this.behitX5Effect = this.SetEffect(1);
			// Reading actionBlocks[7] requires at least eight action blocks.
			this.behitX5Sound = base.actionBlocks[7].audioClipPath;
		}

		// Token: 0x06006277 RID: 25207 RVA: 0x00063994 File Offset: 0x00060D94
		public override void ActionOnTarget(Entity target)
		{
			// A successful RemoveCC result consumes the slow on this hit, so each slow can trigger
			// the stronger damage only once.
			if (target.GetComponent<AttackComponent>().RemoveCC(typeof(MobilityDownSkill)))
			{
				// Example: attack power 100 and multiplier 1.2 give -600, which is negative,
				// before the defence reduction is applied.
				float num = -this.self.GetComponent<AttackComponent>().AttackPower * this.attackPowerMultiplier * 5f;
				num = DamageCalculationSystem.GetDamageReduceByDef(num, target.GetComponent<HealthComponent>().defencePower);
				this.DealPreciseDamage(target, num, new DamageInfo(target, this, 4f, 1f, this.self));
				ObjectPool.SpawnEffect(this.behitX5Effect, target.GetComponent<TransformComponent>().absolutePosWorldView);
				DLog.Log(string.Concat(new object[]
				{
					"9999999 remove cc & deal x5 dam on ",
					target.Id,
					" and play ",
					this.behitX5Sound
				}));
				this.ProcessingSound(this.behitX5Sound);
			}
			else
			{
				this.DealPercentDamage(target, new DamageInfo(target, this, 4f, 1f, this.self));
				ObjectPool.SpawnEffect(this.behitEffect, target.GetComponent<TransformComponent>().absolutePosWorldView);
			}
		}

		private string behitEffect;

		private string behitX5Effect;

		private string behitX5Sound;
	}
}
