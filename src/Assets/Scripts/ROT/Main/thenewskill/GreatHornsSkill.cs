/*
 * Frame event 0 creates a circular area of radius 3 at the caster. Each projectile update
 * re-centres it on the caster, so it moves with the caster until frame event 1 removes it.
 * Overlapping targets take percent damage with knockback distance 5 over duration 1, and
 * restBetweenHit is set to 1.
 */
using Artemis;
using rot.effectEditor;
using rot.main.components;
using rot.main.skill.timingEvent;
using rot.utils;
using UnityEngine;
using rot.main.skill;

namespace rot.main.thenewskill
{
    public class GreatHornsSkill : TheNewActiveSkillRoutine
    {

        public GreatHornsSkill(Artemis.Entity self, EntityAbilities abilities, rot.effectEditor.SkillEffectData3 skillEffectData, PassiveSkillCreator passiveSkill)
            : base(self, abilities, skillEffectData, passiveSkill)
        {
            AddCallbackEvent(0, CallbackCreate);
            AddCallbackEvent(1, CallbackRemove);
            restBetweenHit = 1;
        }

        public float damageRange = 3;

        private float knockbackDistance = 5;
        private float knockbackDuration = 1;

        public void CallbackCreate()
        {
            Entity entity = entityWorld.CreateEntity();
            entity.AddComponent(new TransformComponent(selfTransform.absolutePos, Vector3.right, new CircleCollider(damageRange)));
            AddProjectileEntityToList(entity);

        }

        public void CallbackRemove()
        {
            // Removes only the first projectile, which must exist, so event 0 has to fire first.
            RemoveProjectileEntityFromList(Projectiles[0]);
        }

        public override void OnProjectileUpdate(Entity projectile, float deltaTime)
        {
            projectile.GetComponent<TransformComponent>().absolutePos = selfTransform.absolutePos;
        }

        public override void OnCollision(Entity projectile, Entity target, float deltaTime)
        {
            DealPercentDamage(target, new DamageInfo(target, this, knockbackDistance, knockbackDuration, self));
        }
    }
}
