/*
 * Three frame events, 0 to 2, each strike a circle ahead of firstPlace. The circles sit at 1.4,
 * 3.2 and 5.8 units, with radii 0.6, 0.9 and 1.2. Every target inside takes percent damage with
 * knockback distance 4 over duration 1.
 */
using rot.effectEditor;
using rot.main.components;
using rot.main.skill.timingEvent;
using rot.utils;
using UnityEngine;
using rot.main.skill;

namespace rot.main.thenewskill
{
    public class FreezingWallSkill125 : TheNewActiveSkillRoutine
    {
        int count = 0;
        private float damageRange = 3.5f;
        public float[] distance = { 1.4f, 3.2f, 5.8f };
        public float[] radius = { 0.6f, 0.9f, 1.2f };
        private float knockbackDistance = 4;
        private float knockbackDuration = 1;
        public FreezingWallSkill125(Artemis.Entity self, EntityAbilities abilities, rot.effectEditor.SkillEffectData3 skillEffectData, PassiveSkillCreator passiveSkill)
            : base(self, abilities, skillEffectData, passiveSkill)
        {
            AddCallbackEvent(0, CallbackDealdam);
            AddCallbackEvent(1, CallbackDealdam);
            AddCallbackEvent(2, CallbackDealdam);

        }

        public void CallbackDealdam()
        {
            Vector3 firstPlaceRight = Tools.Perpendicular(firstPlaceForward);
            // The second call, for example, uses a circle of radius 0.9 centred at firstPlace +
            // firstPlaceForward * 3.2; count indexes both arrays, so the events must come in
            // order.
            TransformComponent transform = new TransformComponent(firstPlace + firstPlaceForward * distance[count], firstPlaceForward, new CircleCollider(radius[count]));
            DetermineTargetsInCollider(transform, ActionOnTarget);
            count++;
        }

        public void ActionOnTarget(Artemis.Entity target)
        {
            DealPercentDamage(target, new DamageInfo(target, this, knockbackDistance, knockbackDuration, self));
        }

    }
}
