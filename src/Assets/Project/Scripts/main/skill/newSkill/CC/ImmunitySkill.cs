/*
 * Sets the health component's Immunity flag for the duration and clears it on exit. Other routines
 * read that flag in IsResisted to refuse new effects. Stacking only keeps the longer duration.
 */
using Artemis;
using UnityEngine;
using System.Collections.Generic;
using rot.main.components;
using drataTo.Utils.Core;
using rot.main.skill.timingEvent;
using rot.utils;


namespace rot.main.skill
{
	public class ImmunitySkill : CCRoutine
	{
        HealthComponent health;

        public ImmunitySkill(Entity caster, Entity self, float effectParameter, float duration, params ITimingEvent[] events) :
			base(caster, self, effectParameter, duration, StackType.StackExtend, typeof(ImmunitySkill), true, events)
		{
            if (isResisted) { return; }
            health = self.GetComponent<HealthComponent>();
            health.Immunity = true;
            CCDuration = duration;
            AttachEffect(Service.Get<EffectPathManager>().ImmunityEffect, StatusEffectLayer.Ground);
        }

        public override void OnExit()
		{
            if (isResisted) { return; }
			base.OnExit();
            // Cleared after base.OnExit, and set to false outright rather than restored to an
            // earlier value.
            health.Immunity = false;
		}

        public override void Stack(float effectParameter, float duration)
        {
            //no stack
            CCDuration = Mathf.Max(duration, CCDuration);
        }

        protected override CharacterStatus GetCharacterStatus()
        {
            return CharacterStatus.Immunity;
        }
    }
}
