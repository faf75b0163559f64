/*
 * Slows both attack and movement of an entity for a timed span as a non-stacking CCRoutine. Either
 * constructor, when the effect is not resisted, calls Init. Init subtracts the two amounts from
 * the components' speed difference values, pushes the resulting speeds to the character mediator,
 * attaches the table-driven effect and tints the material. OnExit adds the same amounts back,
 * resets the tint to white and only then runs the base exit. Resistance is decided in IsResisted
 * from immunity and ccResistance.
 */
using UnityEngine;
using drataTo.Utils.Core;
using rot.main.components;

using rot.main.skill.timingEvent;
using rot.main.datamanager;

namespace rot.main.skill
{
    public class MoveAndAttackSpeedDownSkill : CCRoutine
    {
        float atkChangeAmount;
        AttackComponent atk;
        CharacterMediatorComponent mediator;
        float mobilityDownAmount;
        MovementComponent move;
        float minimumSpeedPercent = 0.35f;

        /// <summary>
        /// Single-value form: effectParameter is used as both the attack-speed and the
        /// movement-speed reduction.
        /// </summary>
        public MoveAndAttackSpeedDownSkill(Artemis.Entity caster, Artemis.Entity self,
            float effectParameter, float duration, params ITimingEvent[] events)
            : base(caster, self, effectParameter, duration, StackType.NonStackRemoveOther,
                typeof(MoveAndAttackSpeedDownSkill), false, events)
        {
            if (isResisted)
            {
                return;
            }

            Init(caster, self, effectParameter, effectParameter);
        }

        /// <summary>
        /// moveSpdDownProp is also what goes to the base constructor as its effect parameter.
        /// </summary>
        public MoveAndAttackSpeedDownSkill(Artemis.Entity caster, Artemis.Entity self,
            float atkSpdDowProp, float moveSpdDownProp, float duration, params ITimingEvent[] events)
            : base(caster, self, moveSpdDownProp, duration, StackType.NonStackRemoveOther,
                typeof(MoveAndAttackSpeedDownSkill), false, events)
        {
            if (isResisted)
            {
                return;
            }

            Init(caster, self, atkSpdDowProp, moveSpdDownProp);
        }

        void Init(Artemis.Entity caster, Artemis.Entity self, float atkSpdDowProp, float moveSpdDownProp)
        {
            atk = self.GetComponent<AttackComponent>();
            mediator = self.GetComponent<CharacterMediatorComponent>();
            atkChangeAmount = atkSpdDowProp;
            atk._attackSpeedDiffProp -= atkChangeAmount;
            mediator.SetAttackSpeed(atk.attackSpeed);

            move = self.GetComponent<MovementComponent>();
            mobilityDownAmount = moveSpdDownProp;
            move._movingSpeedDiffProp -= mobilityDownAmount;
            mediator.SetMovingAnimSpeed(move.movingSpeed / move.originalMovingSpeed);

            // Effect path, attach layer and tint color all come from the effectInfo entry for
            // ATK_SPD_MOVE_DOWN.
            var e = Service.Get<EffectPathManager>().data.effectInfo[(int)EffectEnum.ATK_SPD_MOVE_DOWN];
            AttachEffect(e.effectPath, (StatusEffectLayer)e.effectPos);
            self.GetComponent<CachingComponent>().GetMaterial().SetColor("_color", e.color);
        }

        public override bool IsResisted()
        {
            HealthComponent healthComponent = self.GetComponent<HealthComponent>();
            if (healthComponent.Immunity)
            {
                return true;
            }
            // Immune entities always resist. Otherwise the effect is resisted when ccResistance
            // exceeds a random roll in 0..1, so a ccResistance of 0.3 resists on rolls under 0.3.
            return healthComponent.ccResistance > rot.utils.Tools.Random.RangeFloat(0f, 1f);
        }

        public override void OnExit()
        {
            // A resisted effect never ran Init, so there is nothing to undo and atk, move and
            // mediator were never set.
            if (isResisted)
            {
                return;
            }

            atk._attackSpeedDiffProp += atkChangeAmount;
            mediator.SetAttackSpeed(atk.attackSpeed);

            move._movingSpeedDiffProp += mobilityDownAmount;
            mediator.SetMovingAnimSpeed(move.movingSpeed / move.originalMovingSpeed);
            self.GetComponent<CachingComponent>().GetMaterial().SetColor("_color", Color.white);
            base.OnExit();
        }

        protected override CharacterStatus GetCharacterStatus()
        {
            return CharacterStatus.MoveAndAtkSpdDown;
        }
    }
}
