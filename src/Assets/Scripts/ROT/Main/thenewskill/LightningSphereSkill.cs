/*
 * Adds no entities or callbacks of its own; it only sets a 0.03 s restBetweenHit and deals percent
 * damage with multiplier 3 on each collision the base routine reports for its projectiles.
 */
using rot.effectEditor;
using rot.main.components;
using rot.main.skill;
using rot.utils;
using UnityEngine;
using TEventType = System.String;

namespace rot.main.thenewskill
{
    public class LightningSphereSkill : TheNewActiveSkillRoutine
    {
        public LightningSphereSkill(Artemis.Entity self, EntityAbilities abilities, SkillEffectData3 skillEffectData, PassiveSkillCreator passiveSkill)
            : base(self, abilities, skillEffectData, passiveSkill)
        {
            restBetweenHit = 0.03f;
        }

        public override void OnCollision(Artemis.Entity projectile, Artemis.Entity target, float deltaTime)
        {
            DealPercentDamage(target, new DamageInfo(target, this, 3, 1, self));
        }
    }
}
