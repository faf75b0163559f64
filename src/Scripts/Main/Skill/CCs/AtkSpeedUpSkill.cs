/*
 * Raises the target's attack speed for the CC's duration and pushes the new speed to the character
 * mediator. It also attaches the same effect to the left and right hands. Each stack adds a
 * smaller share of its parameter, keeps the longer duration, and adds to the running total that
 * OnExit subtracts. When the CC was resisted, the constructor and OnExit return early.
 */
using UnityEngine;
using rot.main.skill.timingEvent;
using rot.main.components;
using static rot.utils.Tools;
using rot.main.characterstate.state;
using rot.data.skilldata;
using rot.effectEditor;
using Artemis;
using nFury.Utils.Core;
using rot.main.enviromentloop;

namespace rot.main.skill
{
    public class AtkSpeedUpSkill : CCRoutine
    {
        private float atkChangeAmount;
        private AttackComponent atk;
        private CharacterMediatorComponent mediator;
        private SkinnedMeshRenderer skin;

        private GameObject leftHandEffect;
        private GameObject rightHandEffect;
        public AtkSpeedUpSkill(Entity caster, Entity self, float effectParameter, float duration, params ITimingEvent[] events)
                                : base(caster, self, effectParameter, duration, StackType.StackExtend, typeof(AtkSpeedUpSkill), true, events)
        {
            if (isResisted) return;
            atk = self.GetComponent<AttackComponent>();
            mediator = self.GetComponent<CharacterMediatorComponent>();
            // Starts the running total that OnExit removes, and Stack adds to it later.
            atkChangeAmount = effectParameter;
            atk._attackSpeedDiffProp += effectParameter;
            mediator.SetAttackSpeed(atk.attackSpeed);

            //add effect
            var path = Service.Get<EffectPathManager>().AtkSpdUpEffect;
            AttachEffect(path, self.GetComponent<CachingComponent>().GetLeftHand());
            AttachEffect(path, self.GetComponent<CachingComponent>().GetRightHand());
        }

        public override void OnExit()
        {
            if (isResisted) return;
            base.OnExit();
            // Removes the whole accumulated bonus, not only the first application.
            atk._attackSpeedDiffProp -= atkChangeAmount;
            mediator.SetAttackSpeed(atk.attackSpeed);
        }

        /// <summary>
        /// Each stack adds parameter/(stackCount+1) after incrementing stackCount, so the gains
        /// shrink. With a parameter of 0.3 and stackCount going from 0 to 1, the stack adds 0.15.
        /// The next stack adds 0.1. The added share is also tracked for OnExit.
        /// </summary>
        public override void Stack(float effectParameter, float duration)
        {
            stackCount++;
            //reset into max phseal
            float pre = effectParameter / (stackCount + 1);
            atk._attackSpeedDiffProp += pre;
            atkChangeAmount += pre;
            mediator.SetAttackSpeed(atk.attackSpeed);
            CCDuration = Mathf.Max(CCDuration, duration);
        }

        protected override CharacterStatus GetCharacterStatus()
        {
            return CharacterStatus.Atk_spd_up;
        }
    }
}
