/*
 * Launches one projectile from 6 units behind the caster that flies straight along the caster's
 * facing, moved by hand each update, and sets off explosion effects at regular distances along its
 * path. The timing uses a countdown derived from speed, so explosions are spaced by distance
 * rather than by a fixed time. Anything touching the projectile's circle takes percent damage with
 * a multiplier drawn by Tools.Random.RangeFloat(3, 4.2f).
 */
using rot.effectEditor;
using rot.main.components;
using rot.main.skill;
using rot.utils;
using UnityEngine;
using TEventType = System.String;

namespace rot.main.thenewskill
{
    public class InvincibleWingsSkill : TheNewActiveSkillRoutine
    {
        private string projPath;
        private float projSpeed;
        private float projOffset = -6;
        private float explosionDistance = 2.5f;
        private float explosionDelay;
        private float explosionCountdown;
        private string explosionPath;
        private float damageRange = 5f;
        private Vector3 sideDir;
        private float sideDistance = 2f;
        private int numOfExplosion = 1;

        public InvincibleWingsSkill(Artemis.Entity self, EntityAbilities abilities, SkillEffectData3 skillEffectData, PassiveSkillCreator passiveSkill)
            : base(self, abilities, skillEffectData, passiveSkill)
        {
            AddCallbackEvent(0, Callback);

            projPath = SetEffect(0);
            projSpeed = actionBlocks[0].speed;

            explosionPath = SetEffect(2);
            // This is the spacing in seconds for a fixed 2.5-unit distance: at speed 10, an
            // explosion fires every 0.25 s.
            explosionDelay = explosionDistance / projSpeed;
            explosionCountdown = explosionDelay;
        }

        public void Callback()
        {
            Artemis.Entity p = entityWorld.CreateEntity();
            p.AddComponent(new TransformComponent(selfTransform.absolutePos + selfTransform.forward * projOffset, selfTransform.forward, new CircleCollider(damageRange)));
            p.AddComponent(new ObjectMediatorComponent(projPath, selfTransform.absolutePosWorldView, selfTransform.forward));
            p.AddComponent(new MovementComponent(projSpeed));

            AddProjectileEntityToList(p);

            // This direction is perpendicular to the facing on the ground plane and spreads
            // several explosions side by side.
            sideDir = new Vector3(-selfTransform.forward.z, 0, selfTransform.forward.x);
        }

        public override void OnProjectileUpdate(Artemis.Entity projectile, float deltaTime)
        {
            TransformComponent t = projectile.GetComponent<TransformComponent>();
            ObjectMediatorComponent o = projectile.GetComponent<ObjectMediatorComponent>();
            Vector3 projectileDelta = t.forward * deltaTime * projectile.GetComponent<MovementComponent>().movingSpeed;
            t.absolutePos += projectileDelta;
            o.SetMovingBy(projectileDelta);

            explosionCountdown -= deltaTime;
            if (explosionCountdown <= 0)
            {
                explosionCountdown = explosionDelay;
                // Integer division centers the row: numOfExplosion 1 gives only i = 0, and 3 gives
                // -1, 0 and 1, spaced sideDistance apart. An even count still yields one more
                // explosion than its value.
                for (int i = -numOfExplosion / 2; i <= numOfExplosion / 2; i++)
                {
                    ObjectPool.SpawnEffect(explosionPath, t.absolutePosWorldView + i * sideDir * sideDistance);
                }
            }
        }

        public override void OnCollision(Artemis.Entity projectile, Artemis.Entity target, float deltaTime)
        {
            DealPercentDamage(target, new DamageInfo(target, this, Tools.Random.RangeFloat(3, 4.2f), 1, self));
        }
    }
}
