/*
 * The constructor picks a single target through GetAutoTarget. If that target's Tag is "p", it
 * asks again, passing that target's Id. Each of the five frame events, 0 to 4, calls
 * DealPreciseDamage on that same entity. The amount is the caster's MaxHealth times
 * attackPowerMultiplier. The SetInterestingTarget override takes candidates from the group that
 * GetGroupPerspectiveAdaption returns for the caster's group and "a".
 */
using Artemis;
using rot.main.components;
using rot.main.skill.timingEvent;
using rot.utils;
using UnityEngine;
using rot.main.skill;


namespace rot.main.thenewskill
{
    public class Healing5timesSkill : TheNewActiveSkillRoutine
    {
        public Entity healingTarget;
        public Healing5timesSkill(Artemis.Entity self, EntityAbilities abilities, rot.effectEditor.SkillEffectData3 skillEffectData, PassiveSkillCreator passiveSkill)
            : base(self, abilities, skillEffectData, passiveSkill)
        {
            // The target is fixed at construction, so all five events act on it, even if things
            // change later.
            healingTarget = GetAutoTarget(-1,new Vector3());
            if (healingTarget.Tag == "p")
            {
                healingTarget = GetAutoTarget(healingTarget.Id, new Vector3());
            }

            for (int i = 0; i < 5; i++)
            {
                AddCallbackEvent(i, Callback);
            }
        }

        public override void SetInterestingTarget()
        {
            SetInterestingTarget(Tools.GetGroupPerspectiveAdaption(self.Group, "a"));
        }

        public void Callback()
        {
            DealPreciseDamage(healingTarget, self.GetComponent<HealthComponent>().MaxHealth * attackPowerMultiplier);
        }
    }
}
