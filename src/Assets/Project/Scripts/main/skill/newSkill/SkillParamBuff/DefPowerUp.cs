/*
 * Adds effectParameter to _defencePowerDiffProp and adds a shrinking share for each further stack.
 * OnExit subtracts the accumulated defUpAmount.
 */
using Artemis;
using UnityEngine;
using System.Collections.Generic;
using rot.main.components;
using rot.main.skill.timingEvent;
using drataTo.Utils.Core;
using rot.utils;


namespace rot.main.skill
{
    public class DefUpSkill : CCRoutine
    {
        float defUpAmount;
        HealthComponent health;

        public DefUpSkill(Entity caster, Entity self, float effectParameter, float duration, params ITimingEvent[] events) :
            base(caster, self, effectParameter, duration, StackType.StackExtend, typeof(DefUpSkill), true, events)
        {
            if (isResisted) { return; }
            health = self.GetComponent<HealthComponent>();
            defUpAmount = effectParameter;
            health._defencePowerDiffProp += defUpAmount;
            AttachEffect(Service.Get<EffectPathManager>().DefPowerUpEffect, StatusEffectLayer.Ground);
        }

        public override void OnExit()
        {
            if (isResisted) { return; }
            base.OnExit();
            health._defencePowerDiffProp -= defUpAmount;
        }

        /// <summary>
        /// If stackCount becomes 2 here, a parameter of 0.3 adds 0.1, and defUpAmount grows by the
        /// same 0.1 so OnExit stays balanced.
        /// </summary>
        public override void Stack(float effectParameter, float duration)
        {
            stackCount++;
            float amount = (effectParameter / (stackCount + 1));
            defUpAmount += amount;
            health._defencePowerDiffProp += amount;
            CCDuration = Mathf.Max(CCDuration, duration);
        }

        protected override CharacterStatus GetCharacterStatus()
        {
            return CharacterStatus.Def_up;
        }

    }
}
