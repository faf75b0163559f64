/*
 * Keeps an entity's health and defensive stats. The constructor converts the integer ability
 * values from whole percents into fractions and stores them as original values. Each stat property
 * then reports its original plus a stored difference, so assigning a stat records only the
 * difference from the original. Health is clamped to [0, MaxHealth] and, while any immunity is
 * held, can rise but not fall. Immunity is a counter, so nested grants need matching releases, or
 * ReleaseImmunity to clear them all at once. Two stacks store DamageInfo entries, one of them
 * paired with a float.
 */
namespace rot.main.components
{
    using Artemis.Interface;
    using global::utils.hudtext;
    using rot.main;
    using rot.main.skill;
    using rot.server.message;
    using rot.utils;
    using System;
    using System.Collections.Generic;
    using UnityEngine;

    public class HealthComponent : IComponent
    {
        private float _curHealth;
        /// <summary>
        /// Defence power is stored as a proportion of its original value; the other *Diff fields
        /// hold plain additive offsets from their original counterparts.
        /// </summary>
        public float _defencePowerDiffProp;
        public float _ignoreDefDiff;
        public float _dodgeChanceDiff;
        public float _meleeResistanceDiff;
        public float _rangedResistanceDiff;
        public float _ccResistanceDiff;
        public float _fireResDiff;
        public float _freezeResDiff;
        public float _poisonResDiff;
        public float _shockResDiff;
        public float _allElementResDiff;
        public float _rangeBlockDamage;
        public float _meleeBlockDamage;
        public AudioClip behitSound;
        public float lasttimeBehitSoundPlayed = -1f;
        /// <summary>
        /// Counts outstanding immunity grants and never goes below 0.
        /// </summary>
        private int immunityStack;
        public float originalIgnoreDef;
        public float originalDodgeChange;
        public float originalMeleeResistance;
        public float originalRangedResistance;
        public float originalCCResistance;
        public float originalFireRes;
        public float originalFreezeRes;
        public float originalPoisonRes;
        public float originalShockRes;
        public float originalAllElementRes;
        public float originalRangeBlockDamage;
        public float originalMeleeBlockDamage;
        public HeroRoleType heroElementType;
        public string spawnEffectPath;
        public string dieEffectPath;

        public HealthComponent(EntityAbilities abilities)
        {
            this.immunityStack = 0;
            this.originalDefencePower = (float)abilities.defPW;
            // MaxHealth is set before CurHealth because the CurHealth setter clamps to MaxHealth;
            // in the reverse order, the still-zero maximum would clamp health to 0.
            this.MaxHealth = (float)abilities.maxHp;
            this.CurHealth = (float)abilities.maxHp;
            // Ability values are whole percents, so dodgeC 15 becomes 0.15.
            this.originalDodgeChange = ((float)abilities.dodgeC) / 100f;
            this.dodgeChance = ((float)abilities.dodgeC) / 100f;
            this.percentDamageList = new Stack<DamageInfo>();
            this.preciseDamageList = new Stack<KeyValuePair<float, DamageInfo>>();
            this.originalIgnoreDef = ((float)abilities.ignoreEnArmor) / 100f;
            this.originalMeleeResistance = ((float)abilities.resMelee) / 100f;
            this.originalRangedResistance = ((float)abilities.resRanged) / 100f;
            this.originalCCResistance = ((float)abilities.ccres) / 100f;
            this.originalFireRes = ((float)abilities.resFire) / 100f;
            this.originalFreezeRes = ((float)abilities.resFreeze) / 100f;
            this.originalPoisonRes = ((float)abilities.resPoison) / 100f;
            this.originalShockRes = ((float)abilities.resShock) / 100f;
            this.originalAllElementRes = ((float)abilities.resAll) / 100f;
            this.originalMeleeBlockDamage = ((float)abilities.meleeBlockDamage) / 100f;
            this.meleeBlockDamage = this.originalMeleeBlockDamage;
            this.originalRangeBlockDamage = ((float)abilities.rangeBlockDamage) / 100f;
            this.rangeBlockDamage = this.originalRangeBlockDamage;
            // Enum.Parse throws on a null or unrecognised herotype; the exception is swallowed and
            // heroElementType keeps the enum's zero value.
            try
            {
                this.heroElementType = (HeroRoleType)Enum.Parse(typeof(HeroRoleType), abilities.herotype);
            }
            catch (Exception)
            {
            }
        }

        public float CurHealth
        {
            get
            {
                return this._curHealth;
            }
            set
            {
                // While immune, a value at or below current health is ignored, so damage is
                // blocked but healing still lands.
                if (!(this.Immunity && (value <= this._curHealth)))
                {
                    this._curHealth = value;
                }
                // Example: with MaxHealth 100 and health 50, setting 120 stores 100 and setting
                // -10 stores 0. If immune, -10 is ignored and health stays 50.
                if (this._curHealth > this.MaxHealth)
                {
                    this._curHealth = this.MaxHealth;
                }
                if (this._curHealth < 0f)
                {
                    this._curHealth = 0f;
                }
            }
        }

        public float MaxHealth { get; set; }

        public Stack<DamageInfo> percentDamageList { get; set; }

        /// <summary>
        /// Each entry pairs a float with its DamageInfo; as a Stack, the last entry pushed is
        /// popped first.
        /// </summary>
        public Stack<KeyValuePair<float, DamageInfo>> preciseDamageList { get; set; }

        public bool Immunity
        {
            get
            {
                return (this.immunityStack > 0);
            }
            set
            {
                // Each true adds a grant and each false removes one, so two grants need two
                // releases before immunity ends.
                if (value)
                {
                    this.immunityStack++;
                }
                else
                {
                    // Releasing with no grants held leaves the count at 0 rather than going
                    // negative.
                    this.immunityStack += (this.immunityStack <= 0) ? 0 : -1;
                }
            }
        }

        public float defencePower
        {
            get
            {
                // Never negative, even if the proportion drops below -1.
                return Mathf.Max(0f, this.originalDefencePower * (1f + this._defencePowerDiffProp));
            }
            set
            {
                // With an original of 0 the proportion cannot be derived, so the assignment is
                // ignored and the value stays 0. Example: original 200, set to 150, gives (150 -
                // 200) / 200 = -0.25, which reads back as 200 × 0.75 = 150.
                if (this.originalDefencePower != 0f)
                {
                    this._defencePowerDiffProp = (value - this.originalDefencePower) / this.originalDefencePower;
                }
            }
        }

        public float originalDefencePower { get; set; }

        public float ignoreDef
        {
            get
            {
                return (this.originalIgnoreDef + this._ignoreDefDiff);
            }
            set
            {
                // Stores only the offset from the original, so a later change to originalIgnoreDef
                // shifts the result by the same amount.
                this._ignoreDefDiff = value - this.originalIgnoreDef;
            }
        }

        public float dodgeChance
        {
            get
            {
                return (this.originalDodgeChange + this._dodgeChanceDiff);
            }
            set
            {
                this._dodgeChanceDiff = value - this.originalDodgeChange;
            }
        }

        public float meleeResistance
        {
            get
            {
                // Melee and ranged resistance are floored at 0; the other resistances below are
                // not and can read negative.
                return Mathf.Max(0f, (this.originalMeleeResistance + this._meleeResistanceDiff));
            }
            set
            {
                this._meleeResistanceDiff = value - this.originalMeleeResistance;
            }
        }

        public float rangedResistance
        {
            get
            {
                return Mathf.Max(0f, (this.originalRangedResistance + this._rangedResistanceDiff));
            }
            set
            {
                this._rangedResistanceDiff = value - this.originalRangedResistance;
            }
        }

        public float ccResistance
        {
            get
            {
                return (this.originalCCResistance + this._ccResistanceDiff);
            }
            set
            {
                this._ccResistanceDiff = value - this.originalCCResistance;
            }
        }

        public float fireRes
        {
            get
            {
                return (this.originalFireRes + this._fireResDiff);
            }
            set
            {
                this._fireResDiff = value - this.originalFireRes;
            }
        }

        public float freezeRes
        {
            get
            {
                return (this.originalFreezeRes + this._freezeResDiff);
            }
            set
            {
                this._freezeResDiff = value - this.originalFreezeRes;
            }
        }

        public float poisonRes
        {
            get
            {
                return (this.originalPoisonRes + this._poisonResDiff);
            }
            set
            {
                this._poisonResDiff = value - this.originalPoisonRes;
            }
        }

        public float shockRes
        {
            get
            {
                return (this.originalShockRes + this._shockResDiff);
            }
            set
            {
                this._shockResDiff = value - this.originalShockRes;
            }
        }

        public float allElementRes
        {
            get
            {
                return (this.originalAllElementRes + this._allElementResDiff);
            }
            set
            {
                this._allElementResDiff = value - this.originalAllElementRes;
            }
        }

        /// <summary>
        /// Block damage has no original-plus-offset split: the constructor sets original and
        /// current to the same fraction, and later writes replace the current value directly.
        /// </summary>
        public float rangeBlockDamage
        {
            get
            {
                return this._rangeBlockDamage;
            }
            set
            {
                this._rangeBlockDamage = value;
            }
        }

        public float meleeBlockDamage
        {
            get
            {
                return this._meleeBlockDamage;
            }
            set
            {
                this._meleeBlockDamage = value;
            }
        }

        public bool IsAlive()
        {
            // Health is clamped at 0, so a value of 0 means dead.
            return (this.CurHealth > 0f);
        }

        public float GetHealthProportion()
        {
            return (this.CurHealth / this.MaxHealth);
        }

        public void ReleaseImmunity()
        {
            // Drops every grant at once, however many were stacked.
            this.immunityStack = 0;
        }
    }
}
