/*
 * Sets the target on fire. Damage per tick is fixed at creation from the caster's attack power,
 * and each timing-event callback deals that damage. The constructor attaches effects to the spine
 * and both hands, tints the material and tags the damage as burn. OnExit restores the white tint.
 * Resistance comes from immunity or from fire plus all-element resistance, not from CC resistance.
 * A resisted burn skips setup, ticks and exit.
 */
using UnityEngine;
using rot.main.skill.timingEvent;
using rot.main.components;
using static rot.utils.Tools;
using rot.main.characterstate.state;
using rot.effectEditor;
using rot.utils;
using rot.data.skilldata;
using rot.services;
using Artemis;
using nFury.Utils.Core;
using rot.main.enviromentloop;

namespace rot.main.skill
{
    public class BurnSkill : CCRoutine
    {
        float damagePerTime;
        GameObject[] effects;
        public BurnSkill(Artemis.Entity caster, Artemis.Entity self, float effectParameter, float duration, params ITimingEvent[] events)
                                : base(caster, self, effectParameter, duration, StackType.NonStackRemoveOther, typeof(BurnSkill), false, events)
        {
            if (isResisted) return;

            attackPowerMultiplier = effectParameter;

            var atk = caster.GetComponent<AttackComponent>();
            // Negative so that it reduces health. It is fixed at creation, so later changes to the
            // caster's attack power do not affect it. A multiplier of 0.2 with an attack power of
            // 500 gives -100 per tick.
            damagePerTime = -attackPowerMultiplier * atk.AttackPower;

            //get effectPath
            var effectPath = Service.Get<EffectPathManager>();
            var cComp = self.GetComponent<CachingComponent>();
            //Spine
            AttachEffect(effectPath.BurnEffect, cComp.GetSpine());
            //RightHand
            AttachEffect(effectPath.data.effectInfo[1].effectPath2, cComp.GetRightHand());
            //LeftHand
            AttachEffect(effectPath.data.effectInfo[1].effectPath2, cComp.GetLeftHand());

            //change color
            self.GetComponent<CachingComponent>().GetMaterial().SetColor("_color", Service.Get<EffectPathManager>().data.effectInfo[1].color);
            // Marks this CC's damage as burn element.
            damageElementType = ElementType.BurnElement;
        }

        public override void OnEventCallback(object o)
        {
            if (isResisted) return;
            DLog.Log("9999 deal damage by burn cc");
            // Called on each timing-event callback, applying the precomputed amount to the target.
            DealPreciseDamage(self, damagePerTime);
        }

        public override void OnExit()
        {
            if (isResisted) return;
            base.OnExit();
            //reset color
            self.GetComponent<CachingComponent>().GetMaterial().SetColor("_color", Color.white);
        }

        /// <summary>
        /// Resisted when the target is immune, or when a roll in [0, 1) is below fireRes +
        /// allElementRes. Values of 0.2 and 0.1 give about a 30% chance.
        /// </summary>
        public override bool IsResisted()
        {
            HealthComponent hComp = self.GetComponent<HealthComponent>();
            if (hComp.Immunity ||
                Tools.Random.RangeFloat(0f, 1f) < hComp.fireRes + hComp.allElementRes)
            {
                return true;
            }
            return false;
        }

        protected override CharacterStatus GetCharacterStatus()
        {
            return CharacterStatus.Burn;
        }
    }
}
