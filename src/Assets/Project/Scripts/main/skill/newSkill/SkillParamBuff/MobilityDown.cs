/*
 * Slows the entity by lowering the movement component's _movingSpeedDiffProp by effectParameter,
 * and matches the moving-animation speed and shader colour to the slow. If the mediator is not
 * playing when the effect starts, OnUpdate retries SetAnimSpeed until it has run once. OnExit
 * restores the speed, recomputes the animation ratio from the restored speed and resets the
 * colour. Stacking only extends the duration.
 */
using Artemis;
using UnityEngine;
using System.Collections.Generic;
using rot.main.components;
using rot.main.datamanager;
using drataTo.Utils.Core;
using rot.main.skill.timingEvent;
using rot.main.communicate;
using rot.utils;


namespace rot.main.skill
{
	public class MobilityDownSkill : CCRoutine
	{
        private float minimumSpeedPercent = 0.35f;
        private float mobilityDownAmount;


        private MovementComponent move;
        CharacterMediatorComponent mediator;
        /// <summary>
        /// Set once SetAnimSpeed has run, after which OnUpdate stops touching the animation.
        /// </summary>
        bool isChanged = false;

		public MobilityDownSkill(Entity caster, Entity self, float effectParameter, float duration, params ITimingEvent[] events) : 
			base(caster, self, effectParameter, duration, StackType.StackExtend, typeof(MobilityDownSkill), false, events)
		{
            if (isResisted) { return; }
            move = self.GetComponent<MovementComponent>();
            this.mediator = self.GetComponent<CharacterMediatorComponent>();
            mobilityDownAmount = effectParameter;
            move._movingSpeedDiffProp -= mobilityDownAmount;

            DLog.Log(self.Id +" MS down: prop" + move._movingSpeedDiffProp 
                + " , rawMovingSpd " + move.rawMovingSpeed + " , move spd: " + move.movingSpeed);

            if (mediator.IsPlaying())
            {
                SetAnimSpeed();
            }

            string mobilityEffects = Service.Get<EffectPathManager>().MobilityDownEffect;
            AttachEffect(mobilityEffects, StatusEffectLayer.Ground);

            self.GetComponent<CachingComponent>().GetMaterial().SetColor("_color", Service.Get<EffectPathManager>().MobilityDownColor);
        }

        public override void OnUpdate(float dt)
        {
			if (isResisted) { return; }
            if (!isChanged)
            {
                if (IsActive && mediator.IsPlaying())
                {
                    SetAnimSpeed();
                }
            }
			base.OnUpdate(dt);
        }

        private void SetAnimSpeed()
        {
            // The ratio of current to original speed: 3.5 against 5 plays the moving animation at
            // 0.7.
            mediator.SetMovingAnimSpeed(move.movingSpeed / move.originalMovingSpeed);
            self.GetComponent<CachingComponent>().GetMaterial().SetColor("_color", Service.Get<EffectPathManager>().MobilityDownColor);
            isChanged = true;
        }
        
		public override void OnExit()
		{
            if (isResisted) { return; }
            move._movingSpeedDiffProp += mobilityDownAmount;
            // Computed after the speed is added back, so the animation ratio reflects the restored
            // speed.
            mediator.SetMovingAnimSpeed(move.movingSpeed / move.originalMovingSpeed);
            self.GetComponent<CachingComponent>().GetMaterial().SetColor("_color", Color.white);
            base.OnExit();
		}

        public override bool IsResisted()
        {
            HealthComponent health = self.GetComponent<HealthComponent>();
            if (health.Immunity)
            {
                return true;
            }

            // A ccResistance of 0.3 resists a roll of 0.25 but not one of 0.4.
            if (Tools.Random.RangeFloat(0.0f, 1.0f) < health.ccResistance)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The amount is not raised, so the single addition in OnExit still matches the single
        /// subtraction in the constructor; CCDuration 3 stacked with 2 gives 5.
        /// </summary>
        public override void Stack(float effectParameter, float duration)
        {
            //extend current buff
            CCDuration += duration;
        }

        protected override CharacterStatus GetCharacterStatus()
        {
            return CharacterStatus.Mobility_down;
        }
    }
}
