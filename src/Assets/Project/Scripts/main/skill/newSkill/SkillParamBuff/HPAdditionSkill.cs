/*
 * Adds effectParameter straight to current health once, in the constructor; there is no resistance
 * check and no exit step.
 */
using Artemis;
using UnityEngine;
using rot.main.skill.timingEvent;
using rot.main.components;


namespace rot.main.skill
{
	public class HPAdditionBES : CCRoutine
	{
        public HPAdditionBES(Entity caster, Entity self, float effectParameter, float duration, params ITimingEvent[] events) :
            base(caster, self, effectParameter, duration, StackType.NonStackRemoveOther, typeof(HPAdditionBES), false, events)
        {
            HealthComponent health = self.GetComponent<HealthComponent>();
            health.CurHealth += effectParameter;
        }
    }
}
