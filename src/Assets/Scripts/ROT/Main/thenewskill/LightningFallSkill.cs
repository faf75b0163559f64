/*
 * Strikes once at the first frame event: every target inside a 2.7-radius circle centered 3.2
 * units ahead of the caster takes percent damage with a multiplier from Tools.Random.RangeFloat(3,
 * 6). The circle is never added to the world and exists only for the collider query.
 */
using rot.effectEditor;
using rot.main.components;
using rot.main.skill;
using rot.utils;
using UnityEngine;
using TEventType = System.String;

namespace rot.main.thenewskill
{
    public class LightningFallSkill : TheNewActiveSkillRoutine
    {
        public LightningFallSkill(Artemis.Entity self, EntityAbilities abilities, SkillEffectData3 skillEffectData, PassiveSkillCreator passiveSkill)
            : base(self, abilities, skillEffectData, passiveSkill)
        {
            AddCallbackEvent(0, Callback);
        }

        public void Callback()
        {
            TransformComponent t = new TransformComponent(selfTransform.absolutePos + selfTransform.forward * 3.20f, selfTransform.forward, new CircleCollider(2.7f));
            DetermineTargetsInCollider(t, ActionOnTarget);
        }

        public void ActionOnTarget(Artemis.Entity target)
        {
            DealPercentDamage(target, new DamageInfo(target, this, Tools.Random.RangeFloat(3, 6), 0.8f, self));
        }
    }
}
