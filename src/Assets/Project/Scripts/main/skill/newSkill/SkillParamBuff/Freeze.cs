/*
 * Freezes the entity. The constructor sets the freeze state, cuts short any KnockbackSkill, drops
 * pending movement, spawns an ice effect, swaps in a freeze material and locks the agent. OnUpdate
 * keeps the ice at the entity's world-view position. OnExit reverses these steps, then adds a
 * short knockback status without a state change and clears movement again. Resistance is immunity
 * or a roll under freeze plus all-element resistance.
 */
using Artemis;
using UnityEngine;
using System.Collections.Generic;
using rot.main.components;
using rot.main.skill.timingEvent;
using drataTo.Utils.Core;
using rot.utils;

namespace rot.main.skill
{
	public class FreezeSkill : CCRoutine
	{
        CharacterStateMachineComponent smc;

        GameObject ice;
        private CachingComponent cache;
        private Material matFreeze;

        public FreezeSkill(Entity caster, Entity self, float effectParameter, float duration, params ITimingEvent[] events) : 
            base(caster, self, effectParameter, duration, StackType.StackExtend, typeof(FreezeSkill), false,  events)
        {
            if (isResisted) { return; }
            smc = self.GetComponent<CharacterStateMachineComponent>();
            smc.AddFreezeStatus();
            // Each active KnockbackSkill gets a negative CCDuration, and KnockbackSkill.IsResisted
            // refuses new knockbacks while this is in the list, so both running and new knockbacks
            // give way to the freeze.
            for (int i = selfAttackComp.activeCCList.Count - 1; i >= 0; i--)
            {
                if (selfAttackComp.activeCCList[i].GetType() == typeof(KnockbackSkill))
                {
                    selfAttackComp.activeCCList[i].CCDuration = -1.0f;
                }
            }
            self.GetComponent<MovementComponent>().DeleteMovingRequest();

            #region Spawn ice obj
            ice = ObjectPool.SpawnEffect(Service.Get<EffectPathManager>().FreezeEffect);
            ice.transform.position = selfTransform.absolutePosWorldView;
            #endregion

            #region Freeze effect shader
            // A new Material is built from the loaded asset for each freeze, and OnExit passes
            // this same instance to RemoveTemporaryMaterial.
            matFreeze = new Material(Resources.Load("Materials/Ingame/Character/Mat_hero_freeze") as Material);
            cache = self.GetComponent<CachingComponent>();
            cache.SetTemporaryMaterial(matFreeze);
            #endregion

            self.GetComponent<AgentComponent>().LockAgent();
        }

        public override void Stack(float effectParameter, float duration)
        {
            // Stacking only keeps the longer duration: 2 remaining and a new 3 gives 3.
            CCDuration = Mathf.Max(duration, CCDuration);
        }

        public override void OnUpdate(float dt)
        {
            base.OnUpdate(dt);
            if (isResisted) { return; }
            // Repositioned every frame so the ice follows the entity if it is moved while frozen.
            ice.transform.position = selfTransform.absolutePosWorldView;
        }

        public override void OnExit()
        {
            if (isResisted) { return; }
            base.OnExit();

            #region Release ice
            ObjectPool.Recycle(ice);
            smc.ReleaseFreezeStatus();
            
            #endregion

            #region release shader
            cache.RemoveTemporaryMaterial(matFreeze);
            #endregion

            // A 0.6 knockback status follows thawing, added without changing state.
            smc.AddKnockbackStatusWithNoStateChange(0.6f);

            // Resets the shader colour to white, the same reset MobilityDownSkill applies on exit.
            self.GetComponent<CachingComponent>().GetMaterial().SetColor("_color", Color.white);
            self.GetComponent<AgentComponent>().UnlockAgent();
            self.GetComponent<MovementComponent>().DeleteMovingRequest();
        }

        public override bool IsResisted()
        {
            HealthComponent health = self.GetComponent<HealthComponent>();
            if (health.Immunity)
            {
                return true;
            }
            if (Tools.Random.RangeFloat(0.0f, 1.0f) < health.freezeRes + health.allElementRes)
            {
                return true;
            }

            return false;
        }

        protected override CharacterStatus GetCharacterStatus()
        {
            return CharacterStatus.Freeze;
        }
    }
}
