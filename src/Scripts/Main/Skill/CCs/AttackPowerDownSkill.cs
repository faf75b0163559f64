/*
 * Lowers the target's attack power by the effect parameter for the CC's duration and attaches a
 * ground effect. Further stacks lower it by shrinking shares, keep the longer duration, and add to
 * the running total that OnExit restores. Immunity or a CC-resistance roll can resist the CC, and
 * then the constructor and OnExit return early.
 */
using rot.main.skill.timingEvent;
using rot.main.components;
using static rot.utils.Tools;
using rot.main.characterstate.state;
using rot.data.skilldata;
using rot.effectEditor;
using nFury.Utils.Core;
using UnityEngine;
using rot.main.enviromentloop;

namespace rot.main.skill
{
    public class AttackPowerDownSkill : CCRoutine
    {
        private float atkChangeAmount;
        private AttackComponent atk;
        public AttackPowerDownSkill(Artemis.Entity caster, Artemis.Entity self, float effectParameter, float duration, params ITimingEvent[] events)
                                : base(caster, self, effectParameter, duration, StackType.StackExtend, typeof(AttackPowerDownSkill), false, events)
        {
            if (isResisted) return;
            atk = self.GetComponent<AttackComponent>();
            atkChangeAmount = effectParameter;
            atk._attackPowerDiffProp -= atkChangeAmount;
            AttachEffect(Service.Get<EffectPathManager>().AtkPowerDownEffect, StatusEffectLayer.Ground, false);
        }

        public override void OnExit()
        {
            if (isResisted) return;
            base.OnExit();
            atk._attackPowerDiffProp += atkChangeAmount;
        }

        /// <summary>
        /// Resisted when the target is immune, or when a roll in [0, 1) is below ccResistance.
        /// </summary>
        public override bool IsResisted()
        {
            HealthComponent hComp = self.GetComponent<HealthComponent>();
            if (hComp.Immunity ||
                rot.utils.Tools.Random.RangeFloat(0f, 1f) < hComp.ccResistance)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// After the increment, each stack lowers attack power by parameter/(stackCount+1). For
        /// example, with a parameter of 0.2 and a stackCount of 1, it lowers it by 0.1 and restores
        /// that amount on exit.
        /// </summary>
        public override void Stack(float effectParameter, float duration)
        {
            stackCount++;
            //reset into max phseal
            float pre = (effectParameter / (stackCount + 1));
            atkChangeAmount += pre;
            atk._attackPowerDiffProp -= pre;
            CCDuration = Mathf.Max(CCDuration, duration);
        }

        protected override CharacterStatus GetCharacterStatus()
        {
            return CharacterStatus.Atk_power_down;
        }
    }
}
