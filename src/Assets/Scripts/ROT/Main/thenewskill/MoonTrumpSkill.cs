/*
 * Holds a 7 by 1.5 rectangle one unit ahead of the caster between the first and second frame
 * events, re-placing it each update so it follows the caster's position and facing. Colliding
 * targets take percent damage whose third DamageInfo argument is knockbackDistance, which stays
 * 0.8 until shortly before the area is removed and then becomes 5.
 */
using rot.effectEditor;
using TEventType = System.String;
using rot.utils;
using rot.main.components;
using UnityEngine;
using rot.main.skill;

namespace rot.main.thenewskill
{
    public class MoonTrumpSkill : TheNewActiveSkillRoutine
    {
        private float knockbackDistance = 0.8f;
        private float knockbackCountdown;
        public MoonTrumpSkill(Artemis.Entity self, EntityAbilities abilities, SkillEffectData3 skillEffectData, PassiveSkillCreator passiveSkill)
            : base(self, abilities, skillEffectData, passiveSkill)
        {
            AddCallbackEvent(0, Callback0);
            AddCallbackEvent(1, Callback1);
            // The switch point is 0.2 s before the second event, so events at 0.5 and 1.5 give 0.8
            // s. It counts down only in projectile updates, so timing starts once the area exists.
            knockbackCountdown = eventCallback[1] - eventCallback[0] - 0.2f;
            restBetweenHit = 0.08f;
        }

        public void Callback0()
        {
            Artemis.Entity entity = entityWorld.CreateEntity();
            entity.AddComponent(new TransformComponent(selfTransform.absolutePos + selfTransform.forward, selfTransform.forward, new RectangleCollider(7, 1.5f)));
            AddProjectileEntityToList(entity);
        }

        public void Callback1()
        {
            RemoveProjectileEntityFromList(Projectiles[0]);
        }

        public override void OnProjectileUpdate(Artemis.Entity projectile, float deltaTime)
        {
            TransformComponent transform = projectile.GetComponent<TransformComponent>();
            transform.absolutePos = selfTransform.absolutePos + selfTransform.forward;
            transform.forward = selfTransform.forward;

            if (knockbackCountdown > 0)
            {
                knockbackCountdown -= deltaTime;
                if (knockbackCountdown <= 0)
                    knockbackDistance = 5;
            }
        }

        public override void OnCollision(Artemis.Entity projectile, Artemis.Entity target, float deltaTime)
        {
            DealPercentDamage(target, new DamageInfo(target, this, knockbackDistance, 1, self));
        }

    }
}
