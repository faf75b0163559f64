/*
 * A frame event or the first impact turns the flying projectile into a stationary burn area, and
 * targets inside that area get a burn. Both paths spawn the hit effect at the projectile, remove
 * every projectile entity, and call CreateBurnArea at the projectile's last position. The area is
 * a circle of radius burnRange. While a target overlaps it, and again when the overlap ends,
 * SetBurnCC applies a new BurnSkill or refreshes the one it has. CreateBurnArea lengthens the
 * skill and starts burnAreaCountdown, which OnUpdate counts down to deactivate the skill. OnExit
 * burns, one last time, the interesting targets still inside.
 */
using Artemis;
using rot.main.components;
using rot.main.skill.timingEvent;
using rot.utils;
using UnityEngine;
using rot.main.skill;

namespace rot.main.thenewskill
{
    public class FireSpiritSkill : TheNewActiveSkillRoutine
    {

        public FireSpiritSkill(Artemis.Entity self, EntityAbilities abilities, rot.effectEditor.SkillEffectData3 skillEffectData, PassiveSkillCreator passiveSkill)
            : base(self, abilities, skillEffectData, passiveSkill)
        {
            restBetweenHit = 1;
            // Negative share of the caster's attack power, for example burnPowerPercentage 50 and
            // AttackPower 200 give -100.
            damagePerTime = -burnPowerPercentage / 100f * self.GetComponent<AttackComponent>().AttackPower;
            DLog.Log("11111111111 damage per time: " + damagePerTime);
            // Effect from slot 2, spawned where the projectile explodes or hits.
            behitPath = SetEffect(2);
            // Frame event 0 detonates the projectile if it still exists, so a projectile that hits
            // nothing still leaves a burn area.
            AddCallbackEvent(0, CallbackExplosion);
        }

        [SkillAttribute("burnPower percentage")]
        public int burnPowerPercentage { get; set; }

        [SkillAttribute("burn CC duration")]
        public float burnCCDuration { get; set; }

        public float burnRange = 3;

        [SkillAttribute("burn area duration")]
        public float burnAreaDuration { get; set; }
        
        public bool burnAreaFlag = false;
        public float burnAreaCountdown;

        private float damagePerTime;

        public string behitPath;

        public void CallbackExplosion()
        {
            // Runs only while a first projectile exists and passes the ProjectileComponent check.
            if (Projectiles.Count > 0 && Tools.IsValidEntity<ProjectileComponent>(Projectiles[0]))
            {
                Entity projectile = Projectiles[0];
                ObjectPool.SpawnEffect(behitPath, projectile.GetComponent<TransformComponent>().absolutePosWorldView);
                // The position is read before RemoveAllProjectileEntity so the area appears where
                // the projectile was.
                Vector3 position = projectile.GetComponent<TransformComponent>().absolutePos;
                RemoveAllProjectileEntity();
                CreateBurnArea(position);
            }
        }

        public override void OnCollisionStart(Entity projectile, Entity target)
        {
            // Only a projectile entity that passes the check does the impact work: effect, percent
            // damage with DamageInfo arguments 2 and 1, then replacement by the burn area.
            if (Tools.IsValidEntity<ProjectileComponent>(projectile))
            {
                ObjectPool.SpawnEffect(behitPath, projectile.GetComponent<TransformComponent>().absolutePosWorldView);
                DealPercentDamage(target, new DamageInfo(target, this, 2, 1));
                Vector3 position = projectile.GetComponent<TransformComponent>().absolutePos;
                RemoveAllProjectileEntity();
                CreateBurnArea(position);
            }
        }

        public void CreateBurnArea(Vector3 absPos)
        {
            // Adds the area's lifetime to the skill's remaining time; with burnAreaDuration 4 the
            // skill lasts 4 more seconds, and OnUpdate clears IsActive after those 4 seconds.
            skillDurationCountdown += burnAreaDuration;
            burnAreaFlag = true;
            burnAreaCountdown = burnAreaDuration;
            Entity newEntity = entityWorld.CreateEntity();
            // A plain circle at the impact point, facing Vector3.right, with radius burnRange.
            newEntity.AddComponent(new TransformComponent(absPos, Vector3.right, new CircleCollider(burnRange)));
            AddProjectileEntityToList(newEntity);
        }

        public override void OnCollision(Entity projectile, Entity target, float deltaTime)
        {
            // Reapplied on every overlapping frame, so the burn timer keeps restarting while the
            // target stays in the area.
            SetBurnCC(target, burnCCDuration);
        }

        public override void OnCollisionEnd(Entity projectile, Entity target)
        {
            SetBurnCC(target, burnCCDuration);
        }

        /// <summary>
        /// Targets without a valid AttackComponent are ignored. A target that already has a
        /// BurnSkill only gets its CCDuration reset to burnCCDuration. Otherwise a new BurnSkill is
        /// built with ratio burnPowerPercentage / 100 (30 gives 0.3) and a PeriodicalCallbackEvent
        /// of 1.
        /// </summary>
        private void SetBurnCC(Entity target, float duration)
        {
            if (!Tools.IsValidEntity<AttackComponent>(target))
            {
                return;
            }

            AttackComponent attack = target.GetComponent<AttackComponent>();
            BurnSkill burn = GetBurnCC(target);
            if (burn != null)
            {
                burn.CCDuration = burnCCDuration;
                return;
            }
            new BurnSkill(self, target, burnPowerPercentage / 100f, duration, new PeriodicalCallbackEvent(1));
        }

        /// <summary>
        /// Returns the first BurnSkill in the target's activeCCList, or null when there is none.
        /// </summary>
        private BurnSkill GetBurnCC(Entity target)
        {
            AttackComponent attack = target.GetComponent<AttackComponent>();
            for (int i = 0; i < attack.activeCCList.Count; i++)
            {
                if (attack.activeCCList[i] is BurnSkill)
                {
                    return (BurnSkill)attack.activeCCList[i];
                }
            }
            return null;
        }

        public override void OnUpdate(float dt)
        {
            if (burnAreaFlag)
            {
                burnAreaCountdown -= dt;
                // When the countdown reaches zero or below, the skill is marked inactive;
                // base.OnUpdate still runs afterwards in the same frame.
                if (burnAreaCountdown <= 0)
                {
                    IsActive = false;
                }
            }
            base.OnUpdate(dt);
        }

        public override void OnExit()
        {
            // When a projectile remains, each interesting target whose transform overlaps the
            // first one gets the burn. The list is walked from the end.
            if (Projectiles.Count > 0)
            {
                for (int i = InterestingTargets.Count - 1; i >= 0; i--)
                {
                    if (ColliderManager.IsCollided(Projectiles[0].GetComponent<TransformComponent>(), InterestingTargets[i].GetComponent<TransformComponent>()))
                    {
                        SetBurnCC(InterestingTargets[i], burnCCDuration);
                    }
                }
            }
            base.OnExit();
        }
    }


}
