/*
 * Frame event 0 collects the targets inside a circle of radius damageRange around the caster. Each
 * one whose Tag is not "p" receives DealPreciseDamage of the caster's MaxHealth times
 * attackPowerMultiplier, so MaxHealth 1000 with a multiplier of 0.1 gives 100. Candidates come
 * from the group that GetGroupPerspectiveAdaption returns for the caster's group and "a".
 */
using rot.main.components;
using rot.main.skill.timingEvent;
using rot.utils;
using UnityEngine;
using rot.main.skill;


namespace rot.main.thenewskill
{
    public class HealingAOE1timeSkill : TheNewActiveSkillRoutine
    {
        public HealingAOE1timeSkill(Artemis.Entity self, EntityAbilities abilities, rot.effectEditor.SkillEffectData3 skillEffectData, PassiveSkillCreator passiveSkill)
            : base(self, abilities, skillEffectData, passiveSkill)
        {
            AddCallbackEvent(0, Callback);
        }

        [SkillAttribute("damageRange")]
        public float damageRange { get; set; }

        public override void SetInterestingTarget()
        {
            SetInterestingTarget(Tools.GetGroupPerspectiveAdaption(self.Group, "a"));
        }

        public void Callback()
        {
            TransformComponent transform = new TransformComponent(selfTransform.absolutePos, Vector3.right, new CircleCollider(damageRange));
            DetermineTargetsInCollider(transform, ActionOnTarget);
        }

        public void ActionOnTarget(Artemis.Entity target)
        {
            // Entities tagged "p" are left out of the effect.
            if (target.Tag != "p")
            {
                DealPreciseDamage(target, self.GetComponent<HealthComponent>().MaxHealth * attackPowerMultiplier);
            }
            
        }
    }
}
