/*
 * Heals the entity by a share of the damage it deals with attacks while the buff lasts. The
 * constructor subscribes HealingOnDealingDam to the caster-side after-damage event. Each call
 * heals and spawns an effect parented to the entity's game object, and OnExit unsubscribes the
 * same observer.
 */
using Artemis;
using UnityEngine;
using System.Collections.Generic;
using rot.main.communicate;
using System.Collections;
using rot.utils;
using rot.main.components;
using rot.main.datamanager;
using drataTo.Utils.Core;
using rot.main.skill.timingEvent;


namespace rot.main.skill
{
	public class LifeStealSkill : CCRoutine
	{
        public float stealProportion;
        private HealthComponent health;
        private string effect;
        ObserverOnAttack observe;

		public LifeStealSkill(Entity caster, Entity self, float effectParameter, float duration, params ITimingEvent[] events) : 
			base(caster, self, effectParameter, duration, StackType.StackExtend, typeof(LifeStealSkill), true,  events)
		{
            if (isResisted) { return; }
            stealProportion = effectParameter;
            health = self.GetComponent<HealthComponent>();

            effect = Service.Get<EffectPathManager>().data.effectInfo[54].effectPath2;

            AttachEffect(Service.Get<EffectPathManager>().data.effects[54], StatusEffectLayer.Ground, true);

            observe = new ObserverOnAttack(HealingOnDealingDam);
            Service.Get<EventManagerSystem>().SubscribeEvent(GameEvent.SelfAsCaster_AfterAtkDealdam, self, observe);
		}

        /// <summary>
        /// Keeps the stronger proportion and adds the new duration: 0.2 with CCDuration 3, stacked
        /// with 0.3 for 4, becomes 0.3 with CCDuration 7.
        /// </summary>
        public override void Stack(float effectParameter, float duration)
        {
            //extends the current buff
            stealProportion = Mathf.Max(stealProportion, effectParameter);
            CCDuration += duration;
        }

        public void HealingOnDealingDam(DamageInfo damageInfo)
        {
            // Negating the final health change flips the sign passed to DealPreciseDamage on self;
            // 100 dealt at 0.25 gives 25.
            float healAmount = - damageInfo.GetFinalHealthChange() * stealProportion;
            DealPreciseDamage(self, healAmount, null);
            // One effect is spawned from the pool per triggering hit and parented to the entity so
            // it follows it.
            GameObject effectObj = ObjectPool.SpawnEffect(effect);

            Transform healthBar = self.GetComponent<CharacterMediatorComponent>().GetGameObject().transform;
            effectObj.transform.parent = healthBar;
            effectObj.transform.position = healthBar.position;
        }

        protected override CharacterStatus GetCharacterStatus()
        {
            return CharacterStatus.LifeSteal;
        }

        public override void OnExit()
        {
            if (isResisted) { return; }
            DLog.Log("End life steal BE", Color.grey);

            Service.Get<EventManagerSystem>().UnsubscribeEvent(GameEvent.SelfAsCaster_AfterAtkDealdam, self, observe);
            base.OnExit();
        }
    }
}
