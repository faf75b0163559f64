/*
 * Raises the target's attack power by the effect parameter for the CC's duration and attaches a
 * ground effect. Stacks add diminishing shares, keep the longer duration, and grow the total that
 * OnExit subtracts before calling the base exit.
 */
using UnityEngine;
using rot.main.skill.timingEvent;
using rot.main.components;
using static rot.utils.Tools;
using rot.main.characterstate.state;
using rot.data.skilldata;
using rot.effectEditor;
using nFury.Utils.Core;
using rot.main.enviromentloop;

namespace rot.main.skill
{
    public class AttackPowerUpSkill : CCRoutine
    {
        private float atkChangeAmount;
        private AttackComponent atk;
        public AttackPowerUpSkill(Artemis.Entity caster, Artemis.Entity self, float effectParameter, float duration, params ITimingEvent[] events)
                                : base(caster, self, effectParameter, duration, StackType.StackExtend, typeof(AttackPowerUpSkill), true, events)
        {
            if (isResisted) return;
            atk = self.GetComponent<AttackComponent>();
            atkChangeAmount = effectParameter;
            atk._attackPowerDiffProp += atkChangeAmount;
            AttachEffect(Service.Get<EffectPathManager>().AtkPowerUpEffect, StatusEffectLayer.Ground, false);
        }

        public override void OnExit()
        {
            if (isResisted) return;
            atk._attackPowerDiffProp -= atkChangeAmount;
            base.OnExit();
        }

        /// <summary>
        /// The share is parameter/(stackCount+1) after the increment. A parameter of 0.4 on the
        /// first stack adds 0.2, and on the next it adds about 0.133.
        /// </summary>
        public override void Stack(float effectParameter, float duration)
        {
            stackCount++;
            //reset into max phseal
            float pre = effectParameter / (stackCount + 1);
            atkChangeAmount += pre;
            atk._attackPowerDiffProp += pre;
            CCDuration = Mathf.Max(CCDuration, duration);
        }

        protected override CharacterStatus GetCharacterStatus()
        {
            return CharacterStatus.Atk_power_up;
        }
    }
}
