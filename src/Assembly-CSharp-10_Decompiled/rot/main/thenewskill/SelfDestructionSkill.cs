using rot.effectEditor;
using rot.main.skill;
using rot.main;
using Artemis;
using rot.main.def;
using rot.main.components;
using rot.utils;
using UnityEngine;

namespace rot.main.thenewskill
{
	// Token: 0x0200081E RID: 2078
	public class SelfDestructionSkill : TheNewActiveSkillRoutine
	{
		// Token: 0x060061F4 RID: 25076 RVA: 0x0061127C File Offset: 0x0060F67C
		public SelfDestructionSkill(Entity self, EntityAbilities abilities, SkillEffectData3 skillEffectData, PassiveSkillCreator passiveSkill) : base(self, abilities, skillEffectData, passiveSkill)
		{
			// The caster's passive component is switched off as soon as the skill is built.
			self.GetComponent<TheNewPassiveComponent>().isEnabled = false;
			DLog.Log(string.Concat(new object[]
			{
				"55555 cast self destruction, atk power: ",
				abilities.activeSkillPw,
				" cur group:",
				self.Group,
				", target: ",
				this.targetKeyword
			}));
			this.AddCallbackEvent(0, new TheNewActiveSkillRoutine.Callback(this.SelfDestruct));
			// The skill duration countdown is set to 5.
			this.skillDurationCountdown = 5f;
		}

		// Token: 0x060061F5 RID: 25077 RVA: 0x00061330 File Offset: 0x0060F730
		public void SelfDestruct()
		{
			TransformComponent damageArea = new TransformComponent(this.selfTransform.absolutePos, UnityEngine.Vector3.right, new CircleCollider(this.damageRange));
			// Targets are hit while the caster is still alive; its health is zeroed only
			// afterwards.
			this.DetermineTargetsInCollider(damageArea, new ActiveSkillRoutine.ActionUnderCollider(this.ActionOnTarget));
			this.self.GetComponent<HealthComponent>().CurHealth = 0f;
		}

		// Token: 0x060061F6 RID: 25078 RVA: 0x006113A0 File Offset: 0x0060F7A0
		public void ActionOnTarget(Entity target)
		{
			DLog.Log("66666 deal damage on id " + target.Id);
			// The damage origin is the caster's position.
			this.DealPercentDamage(target, new DamageInfo(target, this, 5f, 1f, this.selfTransform.absolutePos));
		}

		// Token: 0x060061F7 RID: 25079 RVA: 0x0000E6F1 File Offset: 0x0000CAF1
		public override void OnExit()
		{
			DLog.Log("7777 end skill");
			base.OnExit();
		}

		private string explosePath;

		private float damageRange = 3.5f;
	}
}
