/*
 * While active, it heals the target for a boosted share of each hit it takes from attacks or
 * skills. One observer instance is built once and subscribed to both damage-taken events. That
 * same instance is unsubscribed in OnExit, so removal matches what was added. The constructor
 * never checks for resistance, and OnExit always unsubscribes.
 */
using UnityEngine;
using rot.main.skill.timingEvent;
using rot.main.components;
using static rot.utils.Tools;
using rot.main.characterstate.state;
using rot.data.skilldata;
using rot.effectEditor;
using nFury.Utils.Core;
using rot.main.enviromentloop;

namespace rot.main.skill
{
    public class BorrowedTimeSkill : CCRoutine
    {
        private float healFactor;
        private ObserverOnAttack observe;
        public BorrowedTimeSkill(Artemis.Entity caster, Artemis.Entity self, float effectParameter, float duration, string fxPath, params ITimingEvent[] events)
                                : base(caster, self, effectParameter, duration, StackType.NonStackRemoveOther, typeof(BorrowedTimeSkill), true, events)
        {
            healFactor = effectParameter;
            // Kept in a field so that OnExit can pass the identical observer when unsubscribing.
            observe = new ObserverOnAttack(OnAbsorbDamage);

            //subscribe event
            Service.Get<EventManagerSystem>().SubscribeEvent(GameEvent.SelfAsTarget_AfterTakenDamByAtk, self, observe);
            Service.Get<EventManagerSystem>().SubscribeEvent(GameEvent.SelfAsTarget_AfterTakenDamBySkill, self, observe);

            AttachEffect(fxPath, StatusEffectLayer.Ground, false);
        }

        void OnAbsorbDamage(DamageInfo damageInfo)
        {
            // Negates the final health change and scales it by 1 + healFactor. A change of -100
            // with a healFactor of 0.5 passes 150 to HPAdditionBES, targeting the damaged entity
            // itself.
            new HPAdditionBES(self, self, -damageInfo.GetFinalHealthChange() * (1+healFactor), 0);
        }


        public override void OnExit()
        {
            //unsubscribe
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
