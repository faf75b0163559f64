/*
 * Three frame events, 0 to 2, each strike a circle of radius 1.2 placed along firstPlaceForward
 * from firstPlace, at 1.5, 4 and 7.2 units in turn. Every target found takes percent damage with
 * knockback distance 6 over duration 1.
 */
using rot.effectEditor;
using rot.main.components;
using rot.main.skill.timingEvent;
using rot.utils;
using UnityEngine;
using rot.main.skill;

namespace rot.main.thenewskill
{
    public class FlameWallSkill : TheNewActiveSkillRoutine
    {
        int count = 0;
        private float damageRange = 1.2f;
        private float[] offset = { 1.5f, 4, 7.2f };
        private float knockbackDistance = 6;
        private float knockbackDuration = 1;
        public FlameWallSkill(Artemis.Entity self, EntityAbilities abilities, rot.effectEditor.SkillEffectData3 skillEffectData, PassiveSkillCreator passiveSkill)
            : base(self, abilities, skillEffectData, passiveSkill)
        {
            AddCallbackEvent(0, CallbackDealdam);
            AddCallbackEvent(1, CallbackDealdam);
            AddCallbackEvent(2, CallbackDealdam);

        }

        public void CallbackDealdam()
        {
            // count picks the offset and advances once per call, so the events must come in order
            // and no more than three times; the first call centres the circle at firstPlace +
            // firstPlaceForward * 1.5.
            TransformComponent transform = new TransformComponent(firstPlace + firstPlaceForward * offset[count], firstPlaceForward, new CircleCollider(damageRange));
            DetermineTargetsInCollider(transform, ActionOnTarget);
            count++;
        }

        public void ActionOnTarget(Artemis.Entity target)
        {
            DealPercentDamage(target, new DamageInfo(target, this, knockbackDistance, knockbackDuration, self));
        }
    }
}
