/*
 * Lowers the target's all-element resistance and CC resistance together for the CC's duration, and
 * attaches a visual effect from the effect table. Each new stack lowers both by its own parameter
 * and keeps the longer duration. changedAmount keeps the running total, and OnExit adds that total
 * back. When the CC was resisted, the constructor and OnExit both return early, so nothing is
 * applied or restored.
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
    public class AllResistDownCC : CCRoutine
    {
        private float changedAmount;
        private HealthComponent hComp;
        public AllResistDownCC(Artemis.Entity caster, Artemis.Entity self, float effectParameter, float duration, params ITimingEvent[] events)
        : base(caster, self, effectParameter, duration, StackType.StackExtend, typeof(AllResistDownCC), false, events)
        {
            if (isResisted) return;
            hComp = self.GetComponent<HealthComponent>();
            // Accumulates so that OnExit restores the sum of all stacks. For example, 0.1 plus a
            // stack of 0.2 restores 0.3.
            changedAmount += effectParameter;
			ChangeAllResist(hComp, -effectParameter);

			EffectEditorInfo info = Service.Get<EffectPathManager>().data.effectInfo[56];
            AttachEffect(info.effectPath, (StatusEffectLayer)info.effectPos, false);
        }

        public override void OnExit()
        {
            if (isResisted) return;
            ChangeAllResist(hComp, changedAmount);
            base.OnExit();
        }

        public override void Stack(float effectParameter, float duration)
        {
            changedAmount += effectParameter;
			ChangeAllResist(hComp, -effectParameter);
            // Stacking keeps the longer duration rather than adding the two.
            CCDuration = Mathf.Max(CCDuration, duration);
        }

        /// <summary>
        /// Resisted when the target is immune, or when a roll in [0, 1) falls below ccResistance.
        /// With ccResistance 0.3, that is about a 30% chance.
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

        protected override CharacterStatus GetCharacterStatus()
        {
            return CharacterStatus.AllResist_down;
        }

		/// <summary>
		/// Applies the same signed amount to both diff fields. A negative value lowers them, and a
		/// positive value restores them.
		/// </summary>
		private void ChangeAllResist(HealthComponent hComp, float amount) {
			hComp._allElementResDiff += amount;
			hComp._ccResistanceDiff += amount;
		}
    }
}
