/*
 * Lowers the entity's defence through _defencePowerDiffProp and keeps the running total in
 * defDownAmount, so OnExit gives back exactly what was taken. Each further stack adds a shrinking
 * share of its parameter and keeps the longer duration. Resistance is immunity or a roll under
 * ccResistance.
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
	public class DefDownSkill : CCRoutine
	{
        float defDownAmount;
        HealthComponent health;

        public DefDownSkill(Entity caster, Entity self, float effectParameter, float duration, params ITimingEvent[] events) : 
            base(caster, self, effectParameter, duration, StackType.StackExtend, typeof(DefDownSkill), false, events)
		{
            if (isResisted) { return; }
            health = self.GetComponent<HealthComponent>();
            defDownAmount = effectParameter;
            health._defencePowerDiffProp -= defDownAmount;
            AttachEffect(Service.Get<EffectPathManager>().DefPowerDownEffect, StatusEffectLayer.Head);
		}

        public override void OnExit()
		{
            if (isResisted) { return; }
			base.OnExit();
            // Restores the accumulated total, including every stacked share.
            health._defencePowerDiffProp += defDownAmount;
		}

        public override bool IsResisted()
        {
            HealthComponent health = self.GetComponent<HealthComponent>();
            if (health.Immunity)
            {
                return true;
            }

            if (Tools.Random.RangeFloat(0.0f, 1.0f) < health.ccResistance)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The share is effectParameter / (stackCount + 1) after the increment; if stackCount
        /// becomes 1 here, a parameter of 0.3 adds 0.15, and the next stack adds 0.1.
        /// </summary>
        public override void Stack(float effectParameter, float duration)
		{
            stackCount++;
            float amount = (effectParameter / (stackCount + 1));
            defDownAmount += amount;
            health._defencePowerDiffProp -= amount;
            CCDuration = Mathf.Max(CCDuration, duration);
        }


        protected override CharacterStatus GetCharacterStatus()
        {
            return CharacterStatus.Def_down;
        }
    }
}
