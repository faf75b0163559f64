/*
 * Slows the target's attack speed by a fixed amount for the CC's duration. The constructor lowers
 * the attack speed diff and pushes the recomputed speed to the character mediator so that
 * animation follows. It also attaches a ground effect and tints the material. OnExit reverses the
 * same steps and resets the tint to white. Stacking never deepens the slow; it only lengthens the
 * duration. When the CC was resisted, the constructor and OnExit return early.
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
    public class AtkSpeedDownSkill : CCRoutine
    {
        private float atkChangeAmount;
        private AttackComponent atk;
        private CharacterMediatorComponent mediator;
        public AtkSpeedDownSkill(Artemis.Entity caster, Artemis.Entity self, float effectParameter, float duration, params ITimingEvent[] events)
                                : base(caster, self, effectParameter, duration, StackType.StackExtend, typeof(AtkSpeedDownSkill), false, events)
        {
            if (isResisted) return;
            atk = self.GetComponent<AttackComponent>();
            mediator = self.GetComponent<CharacterMediatorComponent>();
            // Stored so that OnExit adds back exactly what was subtracted, since stacks never
            // change it.
            atkChangeAmount = effectParameter;
            atk._attackSpeedDiffProp -= atkChangeAmount;
            // The mediator does not read the new speed by itself, so the value must be pushed
            // after each change to the diff.
            mediator.SetAttackSpeed(atk.attackSpeed);

            var path = Service.Get<EffectPathManager>().AtkSpdDownEffect;
            AttachEffect(path, StatusEffectLayer.Ground, false);

            //change color
            self.GetComponent<CachingComponent>().GetMaterial().SetColor("_color", Service.Get<EffectPathManager>().AtkSpdDownColor);
        }

        public override void OnExit()
        {
            if (isResisted) return;
            base.OnExit();
            // Undoes the subtraction, then pushes the restored speed to the mediator.
            atk._attackSpeedDiffProp += atkChangeAmount;
            mediator.SetAttackSpeed(atk.attackSpeed);

            //reset color
            self.GetComponent<CachingComponent>().GetMaterial().SetColor("_color", Color.white);

        }

        /// <summary>
        /// Resisted when the target is immune, or when a roll in [0, 1) is below ccResistance.
        /// </summary>
        public override bool IsResisted()
        {
            HealthComponent hComp = self.GetComponent<HealthComponent>();
            if (hComp.Immunity ||
                rot.utils.Tools.Random.RangeFloat(0f, 1f) < hComp.ccResistance)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The new effect parameter is ignored. Only the durations add up, so 3 plus a stack of 2
        /// makes 5.
        /// </summary>
        public override void Stack(float effectParameter, float duration)
        {
            CCDuration += duration;
        }

        protected override CharacterStatus GetCharacterStatus()
        {
            return CharacterStatus.Atk_power_down;
        }
    }
}
