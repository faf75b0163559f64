/*
 * Sweeps a rectangular damage area around the caster like a breath, starting 30 off the caster's
 * facing and turning through a total of -128 between the first and second frame events, with a
 * spawned effect rotated to match. The first event creates the area and effect, and the second
 * removes every projectile. In between, each projectile update sets the area's facing from elapsed
 * time.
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
    public class InsaneBreathSkill : TheNewActiveSkillRoutine
    {
        float damageRange;
        private float startAngle = 30;
        private float totalAngle = -128;
        public InsaneBreathSkill(Entity self, EntityAbilities abilities, SkillEffectData3 skillEffectData, PassiveSkillCreator passiveSkill)
            : base(self, abilities, skillEffectData, passiveSkill)
        {
            if (damLength <= 0)
                damLength = 5;

            damageRange = skillEffectData.cookieValue;
            effectPath = SetEffect(0);

            AddCallbackEvent(0, CallbackCreateFire);
            AddCallbackEvent(1, callbackRemoveFire);

            // The sweep lasts exactly the gap between the two events, so rotateSpeed × duration
            // equals totalAngle. With a 2 second gap, it turns -64 per second.
            duration = eventCallback[1] - eventCallback[0];
            rotateSpeed = totalAngle / duration;
        }

        #region SKILL DATA
        [SkillAttribute("damage length")]
        public float damLength { get; set; }
        #endregion

        private GameObject fire;
        string effectPath;
        float duration;
        float rotateSpeed;
        float totalTime;
        Vector3 startDir;
        public void CallbackCreateFire()
        {
            startDir = Tools.RotateAroundY(selfTransform.forward, startAngle);

            Entity entity = entityWorld.CreateEntity();
            entity.AddComponent(new TransformComponent(selfTransform.absolutePos, startDir, new RectangleCollider(damLength, damageRange)));
            AddProjectileEntityToList(entity);

            fire = ObjectPool.SpawnEffect(effectPath, selfTransform.absolutePosWorldView);
            fire.transform.forward = startDir;
        }

        public void callbackRemoveFire()
        {
            // The loop walks backwards because each removal shrinks Projectiles.
            for (int i = Projectiles.Count - 1; i >= 0; i--)
                RemoveProjectileEntityFromList(Projectiles[i]);
        }

        public override void OnProjectileUpdate(Entity projectile, float deltaTime)
        {
            TransformComponent tf = projectile.GetComponent<TransformComponent>();
            ObjectMediatorComponent om = projectile.GetComponent<ObjectMediatorComponent>();

            totalTime += deltaTime;

            // The facing is computed from accumulated time rather than stepped, so it is 30 +
            // rotateSpeed × totalTime from the caster's forward at creation, reaching -98 when
            // totalTime equals duration.
            tf.forward = Tools.RotateAroundY(startDir, rotateSpeed * totalTime);
            fire.transform.forward = tf.forward;
        }

        public override void OnCollision(Entity projectile, Entity target, float deltaTime)
        {
            DealPercentDamage(target, new DamageInfo(target, this, 6, 1, self));
        }
    }
}
