using rot.effectEditor;
using rot.main.skill;
using rot.utils;
using rot.main;
using Artemis;
using rot.main.def;
using rot.main.components;

namespace rot.main.thenewskill
{
	// Token: 0x02000827 RID: 2087
	public class SelfRegenSkill : TheNewActiveSkillRoutine
	{
		// Token: 0x06006216 RID: 25110 RVA: 0x00061F60 File Offset: 0x00060360
		public SelfRegenSkill(Entity self, EntityAbilities abilities, SkillEffectData3 skillEffectData, PassiveSkillCreator passiveSkill) : base(self, abilities, skillEffectData, passiveSkill)
		{
			// Every frame event restores health.
			for (int i = 0; i < skillEffectData.frameEventCallback.Count; i++)
			{
				this.AddCallbackEvent(i, new TheNewActiveSkillRoutine.Callback(this.Callback));
			}
		}

		// Token: 0x06006217 RID: 25111 RVA: 0x00061F99 File Offset: 0x00060399
		public override void SetInterestingTarget()
		{
			this.SetInterestingTarget(Tools.GetGroupPerspectiveAdaption(this.self.Group, "s"));
		}

		// Token: 0x06006218 RID: 25112 RVA: 0x00061FB6 File Offset: 0x000603B6
		public void Callback()
		{
			// The amount is MaxHealth × attackPowerMultiplier. For example, 1000 × 0.1 gives 100
			// per event. Skill1001583 passes a negative amount to deal damage; here the amount is
			// positive.
			this.DealPreciseDamage(this.self, this.self.GetComponent<HealthComponent>().MaxHealth * this.attackPowerMultiplier, null);
		}
	}
}
