/*
 * Places a fixed rectangular damage area in front of the caster at the first frame event and
 * removes it at the second, dealing percent damage to anything it collides with in between. The
 * area sits offset units ahead of the caster, while the effect spawns at the caster itself, and
 * both face the caster's forward.
 */
using UnityEngine;
using TEventType = System.String;

using Artemis;
using rot.effectEditor;
using rot.main.components;
using rot.utils;
using rot.main.skill;
namespace rot.main.thenewskill
{
    public class InsaneCrushSkill : TheNewActiveSkillRoutine
    {
        

        float offset = 6;

        public InsaneCrushSkill(Entity self, EntityAbilities abilities, SkillEffectData3 skillEffectData, PassiveSkillCreator passiveSkill)
            : base(self, abilities, skillEffectData, passiveSkill)
        {
            // cookieValue replaces the 6-unit offset only when positive, and the length and radius
            // properties likewise fall back to 10 and 2.7 when not positive.
            if (skillEffectData.cookieValue > 0)
                offset = skillEffectData.cookieValue;
            

            if (damLength <= 0)
                damLength = 10;
            if (damRadius <= 0)
                damRadius = 2.7f;

            effectPath = SetEffect(0);
            AddCallbackEvent(0, CallbackCreateFire);
            AddCallbackEvent(1, callbackRemoveFire);
        }

        #region SKILL DATA
        [SkillAttribute("damLength")]
        public float damLength { get; set; }

        [SkillAttribute("damRadius")]
        public float damRadius { get; set; }
        #endregion

        string effectPath;
        public void CallbackCreateFire()
        {

            Entity entity = entityWorld.CreateEntity();
            entity.AddComponent(new TransformComponent(selfTransform.absolutePos + offset * selfTransform.forward, selfTransform.forward, new RectangleCollider(damLength, damRadius)));
            AddProjectileEntityToList(entity);

            GameObject fire = ObjectPool.SpawnEffect(effectPath, selfTransform.absolutePosWorldView);
            fire.transform.forward = selfTransform.forward;
        }

        public void callbackRemoveFire()
        {
            // CallbackCreateFire is the only place this skill adds a projectile, so the first
            // entry is that area.
            RemoveProjectileEntityFromList(Projectiles[0]);
        }

        public override void OnCollision(Entity projectile, Entity target, float deltaTime)
        {
            DealPercentDamage(target, new DamageInfo(target, this, 4, 1, self));
        }
    }
}
