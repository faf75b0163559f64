/*
 * Frame event 0 creates a circular hit area of radius 1.7, placed 1.5 units in front of the
 * caster, and adds it as a projectile. Each projectile update moves the area back to that spot, so
 * it follows the caster's position and facing. Frame event 1 removes it. Targets that overlap it
 * take percent damage with DamageInfo arguments 4 and 1.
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
    public class FlyingKickSkill : TheNewActiveSkillRoutine
    {

        private float damageRange = 1.7f;
        private string atkEffect;
        private GameObject effectGo;
        private float offset = 1.5f;

        public FlyingKickSkill(Artemis.Entity self, EntityAbilities abilities, rot.effectEditor.SkillEffectData3 skillEffectData, PassiveSkillCreator passiveSkill) 
            : base(self, abilities, skillEffectData, passiveSkill)
        {
            // Defaults to 0.57. It is replaced by timeBetweenDealdam only when that value is
            // positive, so a value of 0 or below keeps the default.
            restBetweenHit = 0.57f;
            if (timeBetweenDealdam > 0)
            {
                restBetweenHit = timeBetweenDealdam;
            }
            AddCallbackEvent(0, callback0);
            AddCallbackEvent(1, callbackDeleteProjectile);
        }

        [SkillAttribute("Time between dealdam")]
        public float timeBetweenDealdam { get; set; }

        public void callback0()
        {
            Entity entity=entityWorld.CreateEntity();
            entity.AddComponent(new TransformComponent(selfTransform.absolutePos+selfTransform.forward*offset, Vector3.right, new CircleCollider(damageRange)));
            AddProjectileEntityToList(entity);
            
        }

        public void callbackDeleteProjectile()
        {
            // Removes the first projectile, which is the hit area from callback0, so event 0 must
            // have fired before event 1.
            RemoveProjectileEntityFromList(Projectiles[0]);
        }

        public override void OnProjectileUpdate(Entity projectile, float deltaTime)
        {
            // Recomputed on every update from the caster's current position and forward.
            projectile.GetComponent<TransformComponent>().absolutePos = selfTransform.absolutePos + selfTransform.forward * offset;
        }

        public override void OnCollision(Entity projectile, Entity target, float deltaTime)
        {
            DealPercentDamage(target, new DamageInfo(target, this, 4, 1, self));
        }
    }
}
