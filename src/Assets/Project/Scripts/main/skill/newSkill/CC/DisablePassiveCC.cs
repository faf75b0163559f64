/*
 * Switches off every passive in the entity's active passive list for the duration and switches
 * them back on in OnExit. A further stack does not add a second disable; it only keeps the longer
 * of the current and new durations. Resistance is immunity or a random roll under ccResistance.
 */
using Artemis;
using UnityEngine;
using System.Collections.Generic;
using rot.main.skill.timingEvent;
using rot.main.components;
using rot.effectEditor;
using drataTo.Utils.Core;
using rot.utils;


namespace rot.main.skill
{
	public class DisablePassiveCC : CCRoutine
	{
        public DisablePassiveCC(Entity caster, Entity self, float effectParameter, float duration, params ITimingEvent[] events) :
			base(caster, self, effectParameter, duration, StackType.StackExtend, typeof(DisablePassiveCC), false,  events)
		{
            if (isResisted) { return; }

            EffectEditorInfo effectInfo = Service.Get<EffectPathManager>().data.effectInfo[57];
            AttachEffect(effectInfo.effectPath, (StatusEffectLayer) effectInfo.effectPos);
            
            SetPassiveStatus(false);
        }

        public override void OnExit()
        {
            if (isResisted) { return; }
            SetPassiveStatus(true);
            base.OnExit();
        }

        /// <summary>
        /// Example: 2 remaining and a new 5 gives 5, while a new 1 keeps 2.
        /// </summary>
        public override void Stack(float effectParameter, float duration)
        {
            CCDuration = Mathf.Max(CCDuration, duration);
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

        protected override CharacterStatus GetCharacterStatus()
        {
            return CharacterStatus.DisablePassive;
        }

        /// <summary>
        /// Writes the same flag to every entry in the list as it stands when called.
        /// </summary>
        private void SetPassiveStatus(bool enable)
        {
            TheNewPassiveComponent theNewPassiveComponent = self.GetComponent<TheNewPassiveComponent>();
            for (int i = 0; i < theNewPassiveComponent.activePassiveList.Count; i++)
            {
                theNewPassiveComponent.activePassiveList[i].IsEnable = enable;
            }
        }
    }
}
