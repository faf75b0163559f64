/*
 * Frame event 0 creates a circular area of radius damageRange at the caster's position at that
 * moment and adds it as a projectile. Frame event 1 removes every projectile entity. While the
 * area exists, overlapping targets take percent damage with DamageInfo arguments 2 and 1.
 * restBetweenHit is set to 0.2.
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
    public class GrandChallengeSkill : TheNewActiveSkillRoutine
    {

        public GrandChallengeSkill(Artemis.Entity self, EntityAbilities abilities, rot.effectEditor.SkillEffectData3 skillEffectData, PassiveSkillCreator passiveSkill)
            : base(self, abilities, skillEffectData, passiveSkill)
        {
            AddCallbackEvent(0, CallbackCreate);
            AddCallbackEvent(1, CallbackRemove);
            restBetweenHit = 0.2f;
        }

        [SkillAttribute("DamageRange")]
        public float damageRange { get; set; }

        public void CallbackCreate()
        {
            Entity entity = entityWorld.CreateEntity();
            // No OnProjectileUpdate override here repositions the area, so its centre is taken
            // once, at creation.
            entity.AddComponent(new TransformComponent(selfTransform.absolutePos, Vector3.right, new CircleCollider(damageRange)));
            AddProjectileEntityToList(entity);

        }

        public void CallbackRemove()
        {
            RemoveAllProjectileEntity();
        }

        public override void OnCollision(Entity projectile, Entity target, float deltaTime)
        {
            DealPercentDamage(target, new DamageInfo(target, this, 2, 1, self));
        }
    }
}
