/*
 * Grants a damage-absorbing pool sized by effectParameter. After each attack or skill hit, damage
 * up to the remaining pool is drained from it, and an HPAdditionBES on the entity is built worth
 * twice the absorbed amount. The routine deactivates itself once the pool reaches zero, and OnExit
 * unsubscribes from both after-damage events.
 */
using UnityEngine;
using drataTo.Utils.Core;
using rot.main.components;
using rot.main.skill.timingEvent;


namespace rot.main.skill
{
    public class Skill335_336_337_Passive : CCRoutine
    {
        float damageAbsorbThreshold;
        ObserverOnAttack observe;


        public Skill335_336_337_Passive(Artemis.Entity caster, Artemis.Entity self,
            float effectParameter, float duration, params ITimingEvent[] events)
            : base(caster, self, effectParameter, duration, StackType.NonStackRemoveOther,
                typeof(Skill335_336_337_Passive), false, events)
        {
            this.damageAbsorbThreshold = effectParameter;

            observe = new ObserverOnAttack(OnAbsorbDamage);
            Service.Get<EventManagerSystem>().SubscribeEvent(GameEvent.SelfAsTarget_AfterTakenDamByAtk, self, observe);
            Service.Get<EventManagerSystem>().SubscribeEvent(GameEvent.SelfAsTarget_AfterTakenDamBySkill, self, observe);
        }

        void OnAbsorbDamage(DamageInfo damageInfo)
        {
            float finalDamage = damageInfo.GetFinalHealthChange();
            var hc = damageInfo.target.GetComponent<HealthComponent>();

            if (damageAbsorbThreshold >= Mathf.Abs(finalDamage))
            {
                // finalDamage is compared by magnitude and then added, so a negative change drains
                // the pool: a pool of 100 and a change of -30 leave 70 and give an addition of 60.
                damageAbsorbThreshold += finalDamage;
                HPAdditionBES pEvent = new HPAdditionBES(self, self, -finalDamage * 2f, 0, new ITimingEvent[0]);
            }
            else
            {
                // Hit larger than the pool: a pool of 20 and a change of -50 give an addition of
                // 40 and empty the pool.
                HPAdditionBES pEvent = new HPAdditionBES(self, self, damageAbsorbThreshold * 2f, 0, new ITimingEvent[0]);
                damageAbsorbThreshold = 0;
            }
            if (damageAbsorbThreshold <= 0)
            {
                IsActive = false;
            }
        }

        public override void OnExit()
        {
            Service.Get<EventManagerSystem>().UnsubscribeEvent(GameEvent.SelfAsTarget_AfterTakenDamByAtk, self, observe);
            Service.Get<EventManagerSystem>().UnsubscribeEvent(GameEvent.SelfAsTarget_AfterTakenDamBySkill, self, observe);
            base.OnExit();
        }

        protected override CharacterStatus GetCharacterStatus()
        {
            return CharacterStatus.AbsorbDamage;

        }
    }
}
