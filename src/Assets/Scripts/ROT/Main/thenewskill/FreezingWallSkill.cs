/*
 * Three frame events, 0 to 2, each strike a rectangular wall set across firstPlaceForward. Each
 * target inside takes percent damage with knockback distance 4 over duration 1. Each wall's
 * distance, length and radius come from nine skill attributes, which the constructor copies into
 * three arrays. count picks the entry for each event.
 */
using rot.effectEditor;
using rot.main.components;
using rot.main.skill.timingEvent;
using rot.utils;
using UnityEngine;
using rot.main.skill;

namespace rot.main.thenewskill
{
    public class FreezingWallSkill : TheNewActiveSkillRoutine
    {
        int count=0;
        private float damageRange = 3.5f;
        
        private float knockbackDistance = 4;
        private float knockbackDuration = 1;
        public float[] distance;
        public float[] length;
        public float[] radius;
        public FreezingWallSkill(Artemis.Entity self, EntityAbilities abilities, rot.effectEditor.SkillEffectData3 skillEffectData, PassiveSkillCreator passiveSkill)
            : base(self, abilities, skillEffectData, passiveSkill)
        {
            // The arrays hold copies of the property values as they are at this point; later
            // changes to the properties do not reach them.
            distance = new float[3];
            distance[0] = dis0;
            distance[1] = dis1;
            distance[2] = dis2;

            length = new float[3];
            length[0] = length0;
            length[1] = length1;
            length[2] = length2;

            radius = new float[3];
            radius[0] = radius0;
            radius[1] = radius1;
            radius[2] = radius2;

            AddCallbackEvent(0, CallbackDealdam);
            AddCallbackEvent(1, CallbackDealdam);
            AddCallbackEvent(2, CallbackDealdam);

        }

        [SkillAttribute("Dis0")]
        public float dis0 { get; set; }

        [SkillAttribute("length0")]
        public float length0 { get; set; }

        [SkillAttribute("radius0")]
        public float radius0 { get; set; }

        [SkillAttribute("Dis1")]
        public float dis1 { get; set; }

        [SkillAttribute("length1")]
        public float length1 { get; set; }

        [SkillAttribute("radius1")]
        public float radius1 { get; set; }

        [SkillAttribute("Dis2")]
        public float dis2 { get; set; }

        [SkillAttribute("length2")]
        public float length2 { get; set; }

        [SkillAttribute("radius2")]
        public float radius2 { get; set; }

        public void CallbackDealdam()
        {
            // The wall runs along this direction, perpendicular to the cast facing.
            Vector3 firstPlaceRight = Tools.Perpendicular(firstPlaceForward);

            // The origin is moved back half the wall length along firstPlaceRight, and the
            // collider is built from length and radius. For example, distance 3 and length 4 put
            // the origin at firstPlace + 3 * forward − 2 * right. count advances once per call, so
            // there can be at most three calls.
            TransformComponent transform = new TransformComponent(firstPlace + firstPlaceForward * distance[count] - firstPlaceRight * length[count] / 2, firstPlaceRight, new RectangleCollider(length[count], radius[count]));
            DetermineTargetsInCollider(transform, ActionOnTarget);
            count++;
        }

        public void ActionOnTarget(Artemis.Entity target)
        {
            DealPercentDamage(target, new DamageInfo(target, this, knockbackDistance, knockbackDuration, self));
        }

    }
}
