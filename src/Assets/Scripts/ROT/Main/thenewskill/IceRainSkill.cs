/*
 * Frame event 0 places a circular area of radius damageRange and adds it as a projectile. It sits
 * either at the caster or pushed forward along the auto-target direction. Frame event 1 removes
 * the first projectile. While the area exists, OnCollision calls DealPercentDamage on each
 * overlapping target with a null DamageInfo. restBetweenHit is set to 0.3.
 */
using System.Collections.Generic;
using Artemis;
using rot.effectEditor;
using rot.main.components;
using rot.main.skill.timingEvent;
using rot.utils;
using UnityEngine;
using rot.main.skill;

namespace rot.main.thenewskill
{
    public class IceRainSkill : TheNewActiveSkillRoutine
    {

        public IceRainSkill(Artemis.Entity self, EntityAbilities abilities, rot.effectEditor.SkillEffectData3 skillEffectData, PassiveSkillCreator passiveSkill)
            : base(self, abilities, skillEffectData, passiveSkill)
        {
            AddCallbackEvent(0, CallbackCreate);
            AddCallbackEvent(1, CallbackRemove);
            restBetweenHit = 0.3f;
        }

        private List<Entity> holdbackEntities = new List<Entity>();
        [SkillAttribute("damage range")]
        public float damageRange { get; set; }

        [SkillAttribute("has offset (0 if false)")]
        public int hasOffset { get; set; }
        private float knockbackDistance = 3;
        private float knockbackDuration = 1;
        private Vector3 centerKnockback;
        private List<GameObject> rootedEffect = new List<GameObject>();
        public void CallbackCreate()
        {
            // The direction returned by SetAutoTargetDirection(true) is used only for the offset
            // below.
            var forward = SetAutoTargetDirection(true);
            Entity entity = entityWorld.CreateEntity();
            // With hasOffset above 0, the centre moves forward by damageRange + 1.8, so
            // damageRange 2 puts it 3.8 units ahead. Otherwise it stays on the caster.
            centerKnockback = selfTransform.absolutePos + (hasOffset > 0 ? forward * damageRange + forward * 1.8f : Vector3.zero);
            entity.AddComponent(new TransformComponent(centerKnockback, Vector3.right,new CircleCollider(damageRange)));
            AddProjectileEntityToList(entity);
            
        }

        public void CallbackRemove()
        {
            // Needs the area from event 0 to exist, since only Projectiles[0] is removed.
            RemoveProjectileEntityFromList(Projectiles[0]);
        }

        public override void OnCollision(Entity projectile, Entity target, float deltaTime)
        {
            DealPercentDamage(target, null);
        }

    }
}
