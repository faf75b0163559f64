/*
 * Silences an entity by setting silentStatus on its attack component, showing a head effect and
 * dispatching a signal with the entity's Id. OnExit clears the flag and sends the matching stop
 * signal. Resistance uses immunity and a ccResistance roll, and a resisted silence does nothing on
 * exit.
 */
using UnityEngine;
using rot.main.components;
using System.Collections.Generic;
using rot.main.skill.timingEvent;
using drataTo.Utils.Core;
using rot.main.datamanager;

namespace rot.main.skill
{
    public class SilentSkill : CCRoutine
    {
        public SilentSkill(Artemis.Entity caster, Artemis.Entity self,
            float effectParameter, float duration, params ITimingEvent[] events)
            : base(caster, self, effectParameter, duration, StackType.StackExtend, typeof(SilentSkill), false, events)
        {
            if (isResisted)
            {
                return;
            }

            selfAttackComp.silentStatus = true;
            AttachEffect(Service.Get<EffectPathManager>().data.effects[(int)EffectEnum.SILENT], StatusEffectLayer.Head);
            Service.Get<SignalManager>().playSilentNotiOnButton.Dispatch(self.Id);
        }

        public override void OnExit()
        {
            if (isResisted)
            {
                return;
            }
            base.OnExit();
            selfAttackComp.silentStatus = false;
            Service.Get<SignalManager>().stopSilentNotiOnButton.Dispatch(self.Id);
        }

        public override void Stack(float effectParameter, float duration)
        {
            // Keeps the longer of the remaining and the new duration, so a shorter reapplication
            // never cuts a silence short.
            CCDuration = Mathf.Max(duration, CCDuration);
        }

        public override bool IsResisted()
        {
            HealthComponent healthComponent = self.GetComponent<HealthComponent>();
            if (healthComponent.Immunity)
            {
                return true;
            }
            return healthComponent.ccResistance > rot.utils.Tools.Random.RangeFloat(0f, 1f);
        }

        protected override CharacterStatus GetCharacterStatus()
        {
            return CharacterStatus.Silent;
        }
    }
}
