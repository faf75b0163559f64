/*
 * Damages an entity each time its timing event fires, with an amount fixed at cast time from the
 * caster's attack power. It attaches no visual effect.
 */
using UnityEngine;
using drataTo.Utils.Core;
using rot.main.components;
using rot.main.datamanager;
using rot.main.skill.timingEvent;

namespace rot.main.skill
{
    public class TakeDamPeriodicalCC : CCRoutine
    {
        float damagePerTime;

        public TakeDamPeriodicalCC(Artemis.Entity caster, Artemis.Entity self,
            float effectParameter, float duration, params ITimingEvent[] events)
            : base(caster, self, effectParameter, duration, StackType.NonStackRemoveOther, typeof(TakeDamPeriodicalCC), false, events)
        {
            if (isResisted)
            {
                return;
            }
            attackPowerMultiplier = effectParameter;
            // Negative health change: a multiplier of 0.5 and attack power 80 give -40 per
            // callback.
            damagePerTime = -attackPowerMultiplier * caster.GetComponent<AttackComponent>().AttackPower;
        }

        public override void OnEventCallback(object o)
        {
            // A resisted routine never computed damagePerTime, so the callback does nothing.
            if (isResisted)
            {
                return;
            }
            DealPreciseDamage(self, damagePerTime, null);
        }

        public override void OnExit()
        {
            if (isResisted)
            {
                return;
            }

            base.OnExit();
        }

        public override bool IsResisted()
        {
            HealthComponent healthComponent = self.GetComponent<HealthComponent>();
            if (healthComponent.Immunity)
            {
                return true;
            }
            // Only immunity resists this routine; there is no random ccResistance roll.
            return false;
        }

        protected override CharacterStatus GetCharacterStatus()
        {
            return CharacterStatus.TakeDamPeriodicalCC;
        }
    }
}
