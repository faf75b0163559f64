/*
 * Raises the entity's crit chance by effectParameter through the attack component's
 * _critChanceDiff, and takes the same amount back in OnExit.
 */
using Artemis;
using UnityEngine;
using System.Collections.Generic;
using rot.main.components;
using rot.main.skill.timingEvent;
using drataTo.Utils.Core;

namespace rot.main.skill
{
	public class CritRateUpSkill : CCRoutine
	{
        float critRateChangeAmount;

        private AttackComponent atk;
		public CritRateUpSkill(Entity caster, Entity self, float effectParameter, float duration, params ITimingEvent[] events) :
			base(caster, self, effectParameter, duration, StackType.StackExtend, typeof(CritRateUpSkill), true,  events)
		{
            if (isResisted) { return; }
            atk = self.GetComponent<AttackComponent>();
            critRateChangeAmount = effectParameter;
            atk._critChanceDiff += critRateChangeAmount;
            string effectCritrateup = Service.Get<EffectPathManager>().CritRateUpEffect;
            // When the effect path is null or empty, no visual is attached.
            if (!string.IsNullOrEmpty(effectCritrateup))
            {
                AttachEffect(effectCritrateup, StatusEffectLayer.Ground);
            }
            DLog.Log("____start crit up!!!!" + atk.critChance);
		}

		public override void OnExit()
		{
            if (isResisted) { return; }
			base.OnExit();
            atk._critChanceDiff -= critRateChangeAmount;
            DLog.Log("+++++end crit up!!!!!" + atk.critChance);
		}

        /// <summary>
        /// Only the duration grows and the amount stays at the first value, so the subtraction in
        /// OnExit matches the addition in the constructor.
        /// </summary>
        public override void Stack(float effectParameter, float duration)
        {
            //extends the current buff
            CCDuration += duration;
        }

        protected override CharacterStatus GetCharacterStatus()
		{
			return CharacterStatus.Critical_rate_up;
		}
	}
}
