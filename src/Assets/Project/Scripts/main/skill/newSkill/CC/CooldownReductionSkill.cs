/*
 * Cuts the current active-skill cooldown of the entity's slot once, at construction. The slot
 * comes from whichever AI component the entity has. The cut is the hero's activeSkillCooldown
 * ability scaled by effectParameter.
 */
using Artemis;
using UnityEngine;
using rot.main.skill.timingEvent;
using rot.main.datamanager;
using rot.main.ai;
using rot.main.components;


using drataTo.Utils.Core;



namespace rot.main.skill
{
	public class CooldownReductionSkill : CCRoutine
	{
        public CooldownReductionSkill(Entity caster, Entity self, float effectParameter, float duration, params ITimingEvent[] events) :
			base(caster, self, effectParameter, duration, StackType.NonStackRemoveOther, typeof(CooldownReductionSkill), false,  events)
		{
			if (isResisted) { return; }

            //reduce own skill cooldown
            int skillIndex = -1;
            // Checked in this order, so an entity with several AI components uses the first match;
            // with none, the index stays -1 and nothing changes.
            if (self.HasComponent<ArenaAIComponent>())
            {
                skillIndex = self.GetComponent<ArenaAIComponent>().index;
            }
            else if (self.HasComponent<LeaderAIComponent>())
            {
                skillIndex = self.GetComponent<LeaderAIComponent>().teamSlot;
            }
            else if (self.HasComponent<MemberAIComponent>())
            {
                skillIndex = self.GetComponent<MemberAIComponent>().teamSlot;
            }

            if (skillIndex < 0) { return; }
            
            float dis1 = (float)self.GetComponent<CharacterMediatorComponent>().heroData.GeTotalAbilities().activeSkillCooldown;
            float curCD = Service.Get<SkillCooldownManager>().GetCooldown(self.Group, skillIndex);
            // Example: 10 remaining, dis1 of 4 and effectParameter 0.5 give 8; a cut larger than
            // the remaining time clamps to 0 instead of going negative.
            float afterCD = Mathf.Max(0.0f, curCD - dis1 * effectParameter);
            Service.Get<SkillCooldownManager>().SetCooldown(self.Group, skillIndex, afterCD);

            AttachEffect(Service.Get<EffectPathManager>().data.effects[53], StatusEffectLayer.Head);
		}

        protected override CharacterStatus GetCharacterStatus()
		{
			return CharacterStatus.CooldownReduction;
		}
	}
}
