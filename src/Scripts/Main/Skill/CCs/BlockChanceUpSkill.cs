/*
 * Raises the target's melee and ranged resistance by the same amount for the CC's duration and
 * attaches a ground effect. Each resistance keeps its own running total, which OnExit subtracts
 * after the base exit. Stacks add diminishing shares and keep the longer duration.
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
    public class BlockChanceUpSkill : CCRoutine
    {
        private HealthComponent health;
        private float meleeResChange;
        private float rangedResChange;
        public BlockChanceUpSkill(Artemis.Entity caster, Artemis.Entity self, float effectParameter, float duration, params ITimingEvent[] events)
                                : base(caster, self, effectParameter, duration, StackType.StackExtend, typeof(BlockChanceUpSkill), true, events)
        {
            if (isResisted) return;
            health = self.GetComponent<HealthComponent>();
            // Both totals start from the same parameter and get the same shares, so they stay
            // equal.
            meleeResChange += effectParameter;
            rangedResChange += effectParameter;
            health._meleeResistanceDiff += meleeResChange;
            health._rangedResistanceDiff += rangedResChange;
            AttachEffect(Service.Get<EffectPathManager>().data.effects[46], StatusEffectLayer.Ground, false);
        }

        public override void OnExit()
        {
            if (isResisted) return;
            base.OnExit();
            health._meleeResistanceDiff -= meleeResChange;
            health._rangedResistanceDiff -= rangedResChange;
        }

        public override void Stack(float effectParameter, float duration)
        {
            // After the increment, each stack adds parameter/(stackCount+1) to both resistances.
            // With a parameter of 0.3 and a stackCount of 1, each gains 0.15. The share is
            // computed twice, with the same value both times.
            stackCount++;
            //reset into max phseal
            float pre = effectParameter / (stackCount + 1);
			health._meleeResistanceDiff += pre;
            meleeResChange += pre;

			pre = effectParameter / (stackCount + 1);
			health._rangedResistanceDiff += pre;
            rangedResChange += pre;
            CCDuration = Mathf.Max(CCDuration, duration);
        }

        protected override CharacterStatus GetCharacterStatus()
        {
            return CharacterStatus.Block_chance_up;
        }
    }
}
