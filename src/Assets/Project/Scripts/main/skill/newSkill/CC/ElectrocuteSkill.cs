/*
 * Shock debuff: while it is active, each hit the entity takes from an attack or a skill calls
 * AddShockDamage. That method deals a further share of the hit to the same entity. Applying it
 * removes any MarkedSkill, and MarkedSkill removes this one in turn. The observer subscribed in
 * the constructor is unsubscribed in OnExit with the same instance.
 */
using Artemis;
using UnityEngine;
using rot.main.components;
using rot.main.ai;
using drataTo.Utils.Core;
using rot.main.skill.timingEvent;
using rot.utils;


namespace rot.main.skill
{
	public class ElectrocuteSkill : CCRoutine
	{
        private HealthComponent health;
        ObserverOnAttack observe;

        float enhanceProportion;

        public ElectrocuteSkill(Entity caster, Entity self, float effectParameter, float duration, params ITimingEvent[] events) : 
            base(caster, self, effectParameter, duration, StackType.NonStackRemoveOther, typeof(ElectrocuteSkill), false, events)
		{
            if (isResisted) { return; }

            // Tags damage dealt by this routine with the shock element.
            damageElementType = ElementType.ShockElement;
            health = self.GetComponent<HealthComponent>();
            enhanceProportion = effectParameter;

            AttachEffect(Service.Get<EffectPathManager>().ShockEffect, self.GetComponent<CachingComponent>().GetSpine());
            selfAttackComp.RemoveCC(typeof(MarkedSkill));

            observe = new ObserverOnAttack(AddShockDamage);
            Service.Get<EventManagerSystem>().SubscribeEvent(GameEvent.SelfAsTarget_AfterTakenDamByAtk, self, observe);
            Service.Get<EventManagerSystem>().SubscribeEvent(GameEvent.SelfAsTarget_AfterTakenDamBySkill, self, observe);
        }

        public void AddShockDamage(DamageInfo damageInfo)
        {
            // Example: a hit whose final health change is 200, with effectParameter 0.25, adds 50
            // more, with the same sign as the hit.
            float extraDamage = damageInfo.GetFinalHealthChange() * (enhanceProportion);
            DamageInfo extraDamageInfo = new DamageInfo(self, this, -1f, -1f);
            DealPreciseDamage(self, extraDamage, extraDamageInfo);
        }

		public override void OnExit()
		{
            if (isResisted) { return; }
            Service.Get<EventManagerSystem>().UnsubscribeEvent(GameEvent.SelfAsTarget_AfterTakenDamByAtk, self, observe);
            Service.Get<EventManagerSystem>().UnsubscribeEvent(GameEvent.SelfAsTarget_AfterTakenDamBySkill, self, observe);
			base.OnExit();
		}

        public override bool IsResisted()
        {
            HealthComponent health = self.GetComponent<HealthComponent>();
            if (health.Immunity)
            {
                return true;
            }
            // Shock and all-element resistance add up: 0.2 and 0.1 resist any roll below 0.3.
            if (Tools.Random.RangeFloat(0.0f, 1.0f) < health.shockRes + health.allElementRes)
            {
                return true;
            }

            return false;
        }

        protected override CharacterStatus GetCharacterStatus()
		{
			return CharacterStatus.Electrocute;
		}
	}
}
