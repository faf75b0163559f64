/*
 * Slows an entity's attack and movement by the same amount, effectParameter, for a timed span. The
 * constructor subtracts it from both speed difference values, pushes the new speeds to the
 * character mediator, attaches the attack-speed-down effect and tints the material. OnExit runs
 * the base exit first, then adds the amounts back, refreshes the mediator and resets the tint to
 * white.
 */
using UnityEngine;
using rot.main.components;
using rot.main.skill.timingEvent;
using drataTo.Utils.Core;
using rot.main.datamanager;

namespace rot.main.skill
{
    public class SpeedDownBES : CCRoutine
    {
        float atkSpdChangeAmount;
        float mobilityDownAmount;

        public SpeedDownBES(Artemis.Entity caster, Artemis.Entity self,
            float effectParameter, float duration, params ITimingEvent[] events)
            : base(caster, self, effectParameter, duration, StackType.NonStackRemoveOther,
                typeof(SpeedDownBES), false, events)
        {
            if (isResisted)
            {
                return;
            }

            var atkC = self.GetComponent<AttackComponent>();
            var mc = self.GetComponent<MovementComponent>();
            var chrMediator = self.GetComponent<CharacterMediatorComponent>();

            // Both stored amounts are what OnExit adds back, so the speeds return to their earlier
            // values.
            atkSpdChangeAmount = effectParameter;
            mobilityDownAmount = effectParameter;

            atkC._attackSpeedDiffProp -= atkSpdChangeAmount;
            mc._movingSpeedDiffProp -= mobilityDownAmount;

            chrMediator.SetAttackSpeed(atkC.attackSpeed);
            chrMediator.SetMovingAnimSpeed(mc.movingSpeed / mc.originalMovingSpeed);
            // attaching effect
            AttachEffect(Service.Get<EffectPathManager>().AtkSpdDownEffect, StatusEffectLayer.Ground);

            self.GetComponent<CachingComponent>().GetMaterial().SetColor("_color", Service.Get<EffectPathManager>().AtkSpdDownColor);
        }

        public override void OnExit()
        {
            if (isResisted)
            {
                return;
            }

            base.OnExit();

            // Components are fetched again here rather than kept from the constructor.
            var atkC = self.GetComponent<AttackComponent>();
            var mc = self.GetComponent<MovementComponent>();
            var chrMediator = self.GetComponent<CharacterMediatorComponent>();

            atkC._attackSpeedDiffProp += atkSpdChangeAmount;
            mc._movingSpeedDiffProp += mobilityDownAmount;

            chrMediator.SetAttackSpeed(atkC.attackSpeed);
            chrMediator.SetMovingAnimSpeed(mc.movingSpeed / mc.originalMovingSpeed);

            self.GetComponent<CachingComponent>().GetMaterial().SetColor("_color", Color.white);
        }

        public override bool IsResisted()
        {
            HealthComponent healthComponent = self.GetComponent<HealthComponent>();
            if (healthComponent.Immunity)
            {
                return true;
            }
            // Immune entities always resist; otherwise ccResistance is compared with a 0..1 roll.
            // A resisted effect returns early from OnExit since nothing was changed.
            return healthComponent.ccResistance > rot.utils.Tools.Random.RangeFloat(0f, 1f);
        }
    }
}
