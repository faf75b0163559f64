/*
 * Carries one health change aimed at a target entity. It holds the raw amount, the multipliers for
 * crit, skill resistance, element and other factors, the dodge and defence-ignore flags, the bonus
 * chances and the knockback data. The constructors fill the target, skill, knockback level and
 * knockback values. They then set dir from the target's facing, from a caster entity or from a
 * world point. GetFinalHealthChange combines the raw amount with the multipliers and zeroes damage
 * that is dodged or that hits an immune target, reading immunity live from the target's
 * HealthComponent.
 */
namespace rot.main.components
{
    using Artemis;
    using global::utils.hudtext;
    using rot.main.skill;
    using rot.utils;
    using UnityEngine;

    public class DamageInfo
    {
        public ElementType skillElement = ElementType.None;
        public SkillRoutine casterSkill;
        public Vector3 dir;
        public bool dodgeFlag;
        public bool ignoreDefFlag;
        /// <summary>
        /// Multipliers default to 1, which leaves the amount unchanged and keeps the matching flag
        /// properties false.
        /// </summary>
        public float elementSuperEffectiveMultiplier = 1f;
        public float critMutiplier = 1f;
        public float normalSkillResMultiplier = 1f;
        public int knockbackLevel;
        public float rawHealthChange;
        public HUDTextType forceTextType = HUDTextType.NONE;
        public float knockbackDistance = -1f;
        public float knockbackDuration = -1f;
        public Entity target;
        public bool knockbackByDmgFlag;
        public float otherFactorProportion = 1f;
        public bool addBonusEffectFlag;
        public float bonusBEChance;
        public float bonusCritChance;
        public float bonusDodgeChance;
        public float bonusIgnoreDefChance;

        public DamageInfo(Entity target, SkillRoutine skill, float knockbackDistance = -1f, float knockbackDuration = -1f)
        {
            this.target = target;
            this.casterSkill = skill;
            // Without a skill, knockbackLevel stays 0.
            if (skill != null)
            {
                this.knockbackLevel = skill.knockbackLevel;
            }
            this.knockbackDistance = knockbackDistance;
            this.knockbackDuration = knockbackDuration;
            // Direction is only set for a real knockback: distance above 0 and duration at least
            // 0. With the -1 defaults, dir stays Vector3.zero; otherwise it points opposite the
            // target's forward.
            if ((knockbackDistance > 0f) && (knockbackDuration >= 0f))
            {
                this.dir = -target.GetComponent<TransformComponent>().forward;
            }
        }

        public DamageInfo(Entity target, SkillRoutine skill, float knockbackDistance, float knockbackDuration, Entity casterCenter)
        {
            this.target = target;
            this.casterSkill = skill;
            if (skill != null)
            {
                this.knockbackLevel = skill.knockbackLevel;
            }
            this.knockbackDistance = knockbackDistance;
            this.knockbackDuration = knockbackDuration;
            this.SetupCasterCenter(target, casterCenter);
        }

        public DamageInfo(Entity target, SkillRoutine skill, float knockbackDistance, float knockbackDuration, Vector3 absoluteCustomCenter)
        {
            this.target = target;
            this.casterSkill = skill;
            if (skill != null)
            {
                this.knockbackLevel = skill.knockbackLevel;
            }
            this.knockbackDistance = knockbackDistance;
            this.knockbackDuration = knockbackDuration;
            this.SetupCustomCenter(target, absoluteCustomCenter);
        }

        public bool IsSuperEffectOnTarget
        {
            get
            {
                return (this.elementSuperEffectiveMultiplier > 1f);
            }
        }

        public bool critFlag
        {
            get
            {
                return (this.critMutiplier > 1f);
            }
        }

        public bool normalSkillResFlag
        {
            get
            {
                // True for any value other than 1, so both reduced (0.5) and amplified (1.5) skill
                // damage count.
                return (this.normalSkillResMultiplier != 1f);
            }
        }

        public bool immuFlag
        {
            get
            {
                // Reads the target's HealthComponent on every call, so the result follows immunity
                // changes made after construction.
                return this.target.GetComponent<HealthComponent>().Immunity;
            }
        }

        public void SetupCasterCenter(Entity target, Entity caster)
        {
            // dir points from the caster to the target, normalized; an invalid caster falls back
            // to the reverse of the target's forward.
            if (Tools.IsValidEntity(caster))
            {
                this.dir = (target.GetComponent<TransformComponent>().absolutePos - caster.GetComponent<TransformComponent>().absolutePos).normalized;
            }
            else
            {
                this.dir = -target.GetComponent<TransformComponent>().forward;
            }
        }

        public void SetupCustomCenter(Entity target, Vector3 absoluteCustomCenter)
        {
            // Here dir points from the target toward the given point, normalized.
            this.dir = (absoluteCustomCenter - target.GetComponent<TransformComponent>().absolutePos).normalized;
        }

        public bool IsDealingDamage()
        {
            // A negative rawHealthChange is damage, and it only counts when it is neither dodged
            // nor absorbed by immunity.
            return ((this.rawHealthChange < 0f) && !this.dodgeFlag && !this.immuFlag);
        }

        public float GetFinalHealthChange()
        {
            // Only damage is cancelled; a positive change still applies to a dodging or immune
            // target.
            if ((this.rawHealthChange < 0f) && (this.dodgeFlag || this.immuFlag))
            {
                return 0f;
            }

            // Negative multipliers are clamped to 0 and written back into the fields, so later
            // reads of critFlag and the other flags see the clamped values.
            this.critMutiplier = Mathf.Max(0f, this.critMutiplier);
            this.normalSkillResMultiplier = Mathf.Max(0f, this.normalSkillResMultiplier);
            this.elementSuperEffectiveMultiplier = Mathf.Max(0f, this.elementSuperEffectiveMultiplier);
            this.otherFactorProportion = Mathf.Max(0f, this.otherFactorProportion);

            // Example: raw -100 with crit 1.5, resistance 0.8, element 1.2 and other 1 gives -100
            // × 1.5 × 0.8 × 1.2 = -144.
            return this.rawHealthChange * this.critMutiplier * this.normalSkillResMultiplier * this.elementSuperEffectiveMultiplier * this.otherFactorProportion;
        }
    }
}
