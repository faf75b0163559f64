/*
 * Freezes an entity into a state where normal attacks deal nothing. It adds a freeze status to the
 * state machine, cuts short any active knockback, clears the pending move, swaps in a freeze
 * material and distracts the agent. Normal-attack hits are scaled to zero through an observer on
 * the being-hit-by-attack event only, so skill hits still land. OnExit reverses each step.
 * IsResisted always returns false, so the freeze always applies.
 */
using UnityEngine;
using drataTo.Utils.Core;
using rot.entitasManager;
using rot.main.components;
using rot.main.skill.timingEvent;


namespace rot.main.skill
{
    public class Skill315_316_317_Passive : CCRoutine
    {
        CharacterStateMachineComponent smc;
        CachingComponent cache;
        Material matFreeze;
        ObserverOnAttack observe;

        public Skill315_316_317_Passive(Artemis.Entity caster, Artemis.Entity self,
            float effectParameter, float duration, params ITimingEvent[] events)
            : base(caster, self, effectParameter, duration, StackType.NonStackRemoveOther,
                typeof(Skill315_316_317_Passive), false, events)
        {
            this.smc = self.GetComponent<CharacterStateMachineComponent>();
            this.smc.AddFreezeStatus();

            for (int i = selfAttackComp.activeCCList.Count - 1; i >= 0; i--)
            {
                // Exact type match, so only KnockbackSkill routines, not subclasses, have their
                // remaining duration set to -1.
                if (selfAttackComp.activeCCList[i].GetType() == typeof(KnockbackSkill))
                {
                    selfAttackComp.activeCCList[i].CCDuration = -1;
                }
            }

            self.GetComponent<MovementComponent>().DeleteMovingRequest();

            // A new Material copy is made from the resource for this routine, and that same
            // instance is what RemoveTemporaryMaterial is given in OnExit.
            matFreeze = new Material(Resources.Load("Materials/Ingame/Character/Specific/Mat_315_316_317_Passive") as Material);

            cache = self.GetComponent<CachingComponent>();
            cache.SetTemporaryMaterial(matFreeze);

            self.GetComponent<AgentComponent>().TemporaryDistractAgent();


            observe = new ObserverOnAttack(OnBeingHit);
            Service.Get<EventManagerSystem>().SubscribeEvent(GameEvent.SelfAsTarget_BeingHitByAtk, self, observe);
        }

        void OnBeingHit(DamageInfo damageInfo)
        {
            damageInfo.otherFactorProportion = 0f;
        }

        public override void OnExit()
        {
            Service.Get<EventManagerSystem>().UnsubscribeEvent(GameEvent.SelfAsTarget_BeingHitByAtk, self, observe);
            base.OnExit();
            this.smc.ReleaseFreezeStatus();
            cache.RemoveTemporaryMaterial(matFreeze);
            self.GetComponent<AgentComponent>().ReattractAgent();
            self.GetComponent<MovementComponent>().DeleteMovingRequest();
        }

        public override bool IsResisted()
        {
            return false;
        }

        protected override CharacterStatus GetCharacterStatus()
        {
            return CharacterStatus.ImmuneNormalAtk;
        }
    }
}
