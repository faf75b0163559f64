/*
 * A frame event or an impact turns the projectile into a stationary slow area of radius slowRange,
 * and targets in it get a MobilityDownSkill. Every collision start applies a slow of 20. The end
 * of an overlap, the area's expiry and OnExit apply or refresh a slow lasting slowDuration.
 * CreateSlowArea lengthens the skill and starts slowAreaCountdown. When that countdown runs out,
 * OnUpdate slows the targets within slowRange of the caster and deactivates the skill.
 */
using Artemis;
using rot.main.components;
using rot.main.skill.timingEvent;
using rot.utils;
using UnityEngine;
using rot.main.skill;

namespace rot.main.thenewskill
{
    public class IceSpiritSkill : TheNewActiveSkillRoutine
    {
        public IceSpiritSkill(Artemis.Entity self, EntityAbilities abilities, rot.effectEditor.SkillEffectData3 skillEffectData, PassiveSkillCreator passiveSkill)
            : base(self, abilities, skillEffectData, passiveSkill)
        {
            // Effect from slot 2, spawned at the explosion or impact point.
            behitPath = SetEffect(2);
            AddCallbackEvent(0, CallbackExplosion);
        }

        [SkillAttribute("slowdown percentage")]
        public int slowDownPercentage { get; set; }

        [SkillAttribute("slow cc duration")]
        public float slowDuration { get; set; }

        public float slowRange = 3;

        [SkillAttribute("slow area duration")]
        public float slowAreaDuration { get; set; }

        public bool slowAreaFlag = false;
        public float slowAreaCountdown;

        public string behitPath;

        public void CallbackExplosion()
        {
            // Detonation needs a first projectile that passes the ProjectileComponent check. Its
            // position is read before every projectile is removed.
            if (Projectiles.Count > 0 && Tools.IsValidEntity<ProjectileComponent>(Projectiles[0]))
            {
                Entity projectile = Projectiles[0];
                ObjectPool.SpawnEffect(behitPath, projectile.GetComponent<TransformComponent>().absolutePosWorldView);
                Vector3 position = projectile.GetComponent<TransformComponent>().absolutePos;
                RemoveAllProjectileEntity();
                CreateSlowArea(position);
            }
        }

        public override void OnCollisionStart(Entity projectile, Entity target)
        {
            if (Tools.IsValidEntity<ProjectileComponent>(projectile))
            {
                ObjectPool.SpawnEffect(behitPath, projectile.GetComponent<TransformComponent>().absolutePosWorldView);
                DealPercentDamage(target, new DamageInfo(target, this, 2, 1));
                Vector3 position = projectile.GetComponent<TransformComponent>().absolutePos;
                // Only the colliding projectile is removed here, unlike CallbackExplosion, which
                // removes them all.
                RemoveProjectileEntityFromList(projectile);
                CreateSlowArea(position);
            }
            // Runs whether or not the projectile check passed, so a target that starts to overlap
            // either the flying projectile or the slow area gets a 20-second slow.
            SetMobilityDown(target, 20);
        }

        public void CreateSlowArea(Vector3 absPos)
        {
            // Adds the area lifetime to the skill's remaining time, and slowAreaCountdown measures
            // when OnUpdate ends the skill.
            skillDurationCountdown += slowAreaDuration;
            slowAreaFlag = true;
            slowAreaCountdown = slowAreaDuration;
            Entity newEntity = entityWorld.CreateEntity();
            newEntity.AddComponent(new TransformComponent(absPos, Vector3.right, new CircleCollider(slowRange)));
            AddProjectileEntityToList(newEntity);
        }

        public override void OnCollisionEnd(Entity projectile, Entity target)
        {
            SetMobilityDown(target, slowDuration);
        }

        /// <summary>
        /// Targets without a valid AttackComponent are skipped. The first MobilityDownSkill found
        /// has its CCDuration overwritten with duration, even if that value is shorter. With no
        /// MobilityDownSkill, a new one is created with ratio slowDownPercentage / 100, so 40 gives
        /// 0.4.
        /// </summary>
        private void SetMobilityDown(Entity target, float duration)
        {
            if (!Tools.IsValidEntity<AttackComponent>(target))
            {
                return;
            }

            AttackComponent attack = target.GetComponent<AttackComponent>();
            for (int i = 0; i < attack.activeCCList.Count; i++)
            {
                if (attack.activeCCList[i] is MobilityDownSkill)
                {
                    attack.activeCCList[i].CCDuration = duration;
                    return;
                }
            }
            new MobilityDownSkill(self, target, slowDownPercentage/100f, duration);
        }

        public override void OnUpdate(float dt)
        {
            if (slowAreaFlag)
            {
                slowAreaCountdown -= dt;
                if (slowAreaCountdown <= 0)
                {
                    // The final slow uses a circle of radius slowRange centred on the caster's
                    // current position, not on the slow area.
                    TransformComponent transform = new TransformComponent(selfTransform.absolutePos, Vector3.right, new CircleCollider(slowRange));
                    DetermineTargetsInCollider(transform, FinalSetupSlowdownOnTarget);
                    IsActive = false;
                }
            }
            base.OnUpdate(dt);
        }

        public void FinalSetupSlowdownOnTarget(Entity target)
        {
            SetMobilityDown(target, slowDuration);
        }

        public override void OnExit()
        {
            // If a projectile remains, each interesting target overlapping the first one gets a
            // slow of slowDuration. The list is walked from the end.
            if (Projectiles.Count > 0)
            {
                for (int i = InterestingTargets.Count - 1; i >= 0; i--)
                {
                    if (ColliderManager.IsCollided(Projectiles[0].GetComponent<TransformComponent>(), InterestingTargets[i].GetComponent<TransformComponent>()))
                    {
                        SetMobilityDown(InterestingTargets[i], slowDuration);
                    }
                }
            }
            base.OnExit();
        }
    }


}
