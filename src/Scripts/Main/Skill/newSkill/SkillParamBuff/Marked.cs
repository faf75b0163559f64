/*
 * Marks the entity so that each attack hit it takes deals an extra share of that hit to it again,
 * shown as marked damage. Applying it removes any ElectrocuteSkill, which reacts to both attacks
 * and skills, while this one reacts only to attacks. The observer is subscribed in the constructor
 * and unsubscribed in OnExit, both skipped when resisted.
 */
using Artemis;
using UnityEngine;
using rot.main.components;
using rot.main.ai;
using drataTo.Utils.Core;
using rot.main.skill.timingEvent;
using rot.effectEditor;
using rot.utils;


namespace rot.main.skill
{
	public class MarkedSkill : CCRoutine
	{
        private HealthComponent health;
        ObserverOnAttack observe;
        float enhanceProportion;

        public MarkedSkill(Entity caster, Entity self, float effectParameter, float duration, params ITimingEvent[] events) : 
            base(caster, self, effectParameter, duration, StackType.NonStackRemoveOther, typeof(MarkedSkill), false, events)
		{
            if (isResisted) { return; }
            health = self.GetComponent<HealthComponent>();
            enhanceProportion = effectParameter;

            AttachEffect(Service.Get<EffectPathManager>().data.effects[50], StatusEffectLayer.Head);
            selfAttackComp.RemoveCC(typeof(ElectrocuteSkill));

            observe = new ObserverOnAttack(AddMarkedDamage);
            Service.Get<EventManagerSystem>().SubscribeEvent(GameEvent.SelfAsTarget_AfterTakenDamByAtk, self, observe);
        }
        
        public void AddMarkedDamage(DamageInfo damageInfo)
        {
            // Example: a hit with a final health change of 120 and effectParameter 0.5 adds 60.
            float extraDamage = damageInfo.GetFinalHealthChange() * (enhanceProportion);
            DamageInfo extraDamageInfo = new DamageInfo(self, this, -1f, -1f);
            // Forces the marked-damage HUD text type for the extra hit instead of whatever the
            // DamageInfo would otherwise use.
            extraDamageInfo.forceTextType = global::utils.hudtext.HUDTextType.MARKED_DMG;
            DealPreciseDamage(self, extraDamage, extraDamageInfo);
        }
        
		public override void OnExit()
		{
            if (isResisted) { return; }
            Service.Get<EventManagerSystem>().UnsubscribeEvent(GameEvent.SelfAsTarget_AfterTakenDamByAtk, self, observe);


            base.OnExit();
		}

        public override bool IsResisted()
        {
            HealthComponent health = self.GetComponent<HealthComponent>();
            if (health.Immunity)
            {
                return true;
            }
            // A ccResistance of 0.2 resists any roll below 0.2.
            if (Tools.Random.RangeFloat(0.0f, 1.0f) < health.ccResistance)
			{
				return true;
			}

            return false;
        }

        protected override CharacterStatus GetCharacterStatus()
        {
            return CharacterStatus.Marked;
        }
    }
}
