/*
 * Frame event 0 places a rectangular area in front of the caster, facing the caster's forward, and
 * adds it as a projectile. Frame event 1 removes every projectile entity. Overlapping targets take
 * percent damage with DamageInfo arguments 3 and 1, and restBetweenHit is set to 10.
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
    public class IceFallSkill : TheNewActiveSkillRoutine
    {

        private float damageRange = 1.1f;

        public IceFallSkill(Artemis.Entity self, EntityAbilities abilities, rot.effectEditor.SkillEffectData3 skillEffectData, PassiveSkillCreator passiveSkill)
            : base(self, abilities, skillEffectData, passiveSkill)
        {
            AddCallbackEvent(0, CallbackCreate);
            AddCallbackEvent(1, CallbackRelease);
            restBetweenHit = 10;
        }

        public void CallbackCreate()
        {
            Entity entity = entityWorld.CreateEntity();
            // The centre is damageRange (1.1) ahead of the caster, and the collider is 2.3 by
            // damageRange. The class does not move the area after creation.
            entity.AddComponent(new TransformComponent(selfTransform.absolutePos+selfTransform.forward*damageRange,selfTransform.forward, new RectangleCollider(2.3f,damageRange)));
            AddProjectileEntityToList(entity);
        }

        public void CallbackRelease()
        {
            RemoveAllProjectileEntity();
        }

        public override void OnCollision(Entity projectile, Entity target, float deltaTime)
        {
            DealPercentDamage(target, new DamageInfo(target, this, 3, 1, self));
        }

    }
}
