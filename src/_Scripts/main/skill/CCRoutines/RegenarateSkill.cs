/*
 * Heals an entity each time its timing event fires, using an amount fixed at cast time from the
 * caster's maximum health.
 */
using UnityEngine;
using drataTo.Utils.Core;
using rot.main.components;
using rot.main.skill.timingEvent;
using rot.main.datamanager;

namespace rot.main.skill
{
    public class RegenarateSkill : CCRoutine
    {
        float healPerTime;

        public RegenarateSkill(Artemis.Entity caster, Artemis.Entity self,
            float effectParameter, float duration, params ITimingEvent[] events)
            : base(caster, self, effectParameter, duration, StackType.NonStackRemoveOther, typeof(RegenarateSkill), true, events)
        {
           DLog.Log("--------RegenarateSkill----------");
            attackPowerMultiplier = effectParameter;
            // Based on the caster's MaxHealth, not the target's: 1000 max health with a multiplier
            // of 0.05 gives 50 per callback.
            healPerTime = caster.GetComponent<HealthComponent>().MaxHealth * attackPowerMultiplier;

            AttachEffect(Service.Get<EffectPathManager>().data.effects[(int)EffectEnum.REGEN], StatusEffectLayer.Ground);
        }

        public override void OnEventCallback(object o)
        {
            // Passed as a positive value, where the damage routines pass negative ones.
            DealPreciseDamage(self, healPerTime, null);
        }

        protected override CharacterStatus GetCharacterStatus()
        {
            return CharacterStatus.Regen;
        }
    }
}
