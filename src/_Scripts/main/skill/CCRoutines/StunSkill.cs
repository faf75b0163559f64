/*
 * Stuns an entity by adding a stun status to its character state machine and attaching a head
 * effect. OnExit runs the base exit and releases that status. A resisted stun adds nothing and so
 * releases nothing.
 */
using UnityEngine;
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.components;
using rot.main.skill.timingEvent;

namespace rot.main.skill
{
    public class StunSkill : CCRoutine
    {
        CharacterStateMachineComponent smc;


        public StunSkill(Artemis.Entity caster, Artemis.Entity self,
            float effectParameter, float duration, params ITimingEvent[] events)
            : base(caster, self, effectParameter, duration, StackType.StackExtend, typeof(StunSkill), false, events)
        {
            if (isResisted)
            {
                return;
            }
            this.smc = self.GetComponent<CharacterStateMachineComponent>();
            this.smc.AddStunStatus();
            AttachEffect(Service.Get<EffectPathManager>().data.effects[(int)EffectEnum.STUN], StatusEffectLayer.Head);
        }

        public override void OnExit()
        {
            if (isResisted)
            {
                return;
            }
            base.OnExit();
            this.smc.ReleaseStunStatus();
        }

        public override bool IsResisted()
        {
            HealthComponent healthComponent = self.GetComponent<HealthComponent>();
            if (healthComponent.Immunity)
            {
                return true;
            }
            // Resisted when ccResistance exceeds a 0..1 roll, so a ccResistance of 0.25 resists on
            // rolls under 0.25.
            return healthComponent.ccResistance > rot.utils.Tools.Random.RangeFloat(0f, 1f);
        }

        public override void Stack(float effectParameter, float duration)
        {
            // Reapplying keeps the longer duration: 1 s left and a new 2 s stun gives 2 s.
            CCDuration = Mathf.Max(duration, CCDuration);
        }

        protected override CharacterStatus GetCharacterStatus()
        {
            return CharacterStatus.Stun;
        }
    }
}
