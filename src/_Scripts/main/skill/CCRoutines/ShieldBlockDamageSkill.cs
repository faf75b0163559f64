/*
 * Reduces damage taken for a timed span by lowering the damage proportion of every attack or skill
 * hit on the entity. One observer is subscribed to both being-hit events and unsubscribed from
 * both in OnExit. No resistance check is made.
 */
using UnityEngine;

using rot.main.skill.timingEvent;
using rot.main.components;
using drataTo.Utils.Core;

namespace rot.main.skill
{
    public class ShieldBlockDamageSkill : CCRoutine
    {
        float damageReduction;
        ObserverOnAttack observe;


        public ShieldBlockDamageSkill(Artemis.Entity caster, Artemis.Entity self,
            float effectParameter, float duration, string fxPath, params ITimingEvent[] events)
            : base(caster, self, effectParameter, duration, StackType.NonStackRemoveOther, typeof(ShieldBlockDamageSkill), true, events)
        {
            damageReduction = effectParameter;
            observe = new ObserverOnAttack(OnBeingHit);
            Service.Get<EventManagerSystem>().SubscribeEvent(GameEvent.SelfAsTarget_BeingHitByAtk, self, observe);
            Service.Get<EventManagerSystem>().SubscribeEvent(GameEvent.SelfAsTarget_BeingHitBySkill, self, observe);
            AttachEffect(fxPath, StatusEffectLayer.Ground);
        }

        void OnBeingHit(DamageInfo damageInfo)
        {
             // Subtracts rather than multiplies: with damageReduction 0.3, a proportion of 1.0
             // becomes 0.7.
             damageInfo.otherFactorProportion -= damageReduction;
        }

        public override void OnExit()
        {
            Service.Get<EventManagerSystem>().UnsubscribeEvent(GameEvent.SelfAsTarget_BeingHitByAtk, self, observe);
            Service.Get<EventManagerSystem>().UnsubscribeEvent(GameEvent.SelfAsTarget_BeingHitBySkill, self, observe);
            base.OnExit();
        }
    }
}
