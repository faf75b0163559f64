/*
 * Raises an entity's movement speed for a timed span as a CCRoutine. The constructor adds
 * effectParameter to the movement component's speed difference and attaches a ground effect, and
 * OnExit takes the same amount back off. The walk-animation speed is set to the
 * current-to-original speed ratio as soon as the character mediator reports it is playing, either
 * in the constructor or on a later OnUpdate.
 */
using UnityEngine;
using System.Collections.Generic;

using rot.main.components;
using rot.main.skill.timingEvent;
using drataTo.Utils.Core;

namespace rot.main.skill
{
    public class MobilityUpSkill : CCRoutine
    {
        float mobilityUpAmount;
        MovementComponent move;
        CharacterMediatorComponent mediator;
        /// <summary>
        /// Set once the animation speed has been pushed, so OnUpdate stops retrying after the first
        /// success, including when the mediator was not yet playing at cast time.
        /// </summary>
        bool isChanged = false;

        public MobilityUpSkill(Artemis.Entity caster, Artemis.Entity self,
            float effectParameter, float duration, params ITimingEvent[] events)
            : base(caster, self, effectParameter, duration, StackType.StackExtend, typeof(MobilityUpSkill), true, events)
        {
            if (!isResisted)
            {
                move = self.GetComponent<MovementComponent>();
                mediator = self.GetComponent<CharacterMediatorComponent>();

                mobilityUpAmount = effectParameter;
                move._movingSpeedDiffProp += mobilityUpAmount;

                if (mediator.IsPlaying())
                {
                    SetAnimSpeed();
                }

                // attaching effect
                AttachEffect(Service.Get<EffectPathManager>().MobilityUpEffect, StatusEffectLayer.Ground);
            }
        }

        public override void OnUpdate(float dt)
        {
            if (isResisted)
            {
                return;
            }


            if (!isChanged && IsActive)
            {
                if (mediator.IsPlaying())
                {
                    SetAnimSpeed();
                }

            }

            base.OnUpdate(dt);
        }

        void SetAnimSpeed()
        {
            // Ratio of current to original speed: a moving speed of 6 against an original of 4
            // plays the animation at 1.5x.
            mediator.SetMovingAnimSpeed(move.movingSpeed / move.originalMovingSpeed);
            isChanged = true;
        }

        public override void OnExit()
        {
            if (!isResisted)
            {
                base.OnExit();

                move._movingSpeedDiffProp -= mobilityUpAmount;

                mediator.SetMovingAnimSpeed(move.movingSpeed / move.originalMovingSpeed);
            }
        }

        /// <summary>
        /// Stacking only lengthens the buff: 2 s left plus a new 3 s gives 5 s. The new
        /// effectParameter is ignored, so the speed bonus is not added again.
        /// </summary>
        public override void Stack(float effectParameter, float duration)
        {
            CCDuration += duration;
        }

        protected override CharacterStatus GetCharacterStatus()
        {
            return CharacterStatus.Mobility_up;
        }
    }
}
