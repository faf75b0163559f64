/*
 * While this is active, a skill hit on this entity has its raw health change multiplied by five,
 * and CCDuration is then set to zero.
 */
using Artemis;
using UnityEngine;
using rot.main.components;
using rot.main.skill.timingEvent;
using drataTo.Utils.Core;

namespace rot.main.skill
{
	public class DamageX5OnFrozenSkill : CCRoutine
	{
        ObserverOnAttack observe;
        HealthComponent health;

        public DamageX5OnFrozenSkill(Entity caster, Entity self, float effectParameter, float duration, params ITimingEvent[] events) : 
            base(caster, self, effectParameter, duration, StackType.NonStackRemoveOther, typeof(DamageX5OnFrozenSkill), false, events)
		{
            if (isResisted) { return; }
            health = self.GetComponent<HealthComponent>();
            observe = new ObserverOnAttack(DamageX5Event);
            Service.Get<EventManagerSystem>().SubscribeEvent(GameEvent.SelfAsTarget_BeingHitBySkill, self, observe);
		}

        public void DamageX5Event(DamageInfo damageInfo)
        {
            // The subscription is already per entity, but the target id is checked again so that
            // only hits on this entity are changed.
            if (self.Id != damageInfo.target.Id) { return; }
            // Scales the raw value inside the shared DamageInfo, so 40 becomes 200.
            damageInfo.rawHealthChange *= 5.0f;
            //end skill immediately;
            CCDuration = 0.0f;
        }

		public override void OnExit()
		{
            if (isResisted) { return; }
            Service.Get<EventManagerSystem>().UnsubscribeEvent(GameEvent.SelfAsTarget_BeingHitBySkill, self, observe);
			base.OnExit();
		}

        /// <summary>
        /// Only immunity resists; there is no ccResistance roll.
        /// </summary>
        public override bool IsResisted()
        {
            HealthComponent health = self.GetComponent<HealthComponent>();
            if (health.Immunity)
            {
                return true;
            }
            return false;
        }
	}
}
