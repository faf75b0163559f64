/*
 * Poisons an entity. Instead of ticking on a timer, it hurts the poisoned entity each time that
 * entity starts a normal melee or ranged attack. The constructor fixes the per-hit amount from the
 * caster's attack power, attaches the poison effect, tints the material and subscribes
 * TriggerPoison to the entity's start-attack event. OnExit unsubscribes the same observer and
 * restores the white tint.
 */
using UnityEngine;
using drataTo.Utils.Core;
using rot.main.components;
using rot.main.skill.timingEvent;


namespace rot.main.skill
{
    public class PoisonSkill : CCRoutine
    {
        float damagePerTime;
        ObserverOnStartAttack observe;

        public PoisonSkill(Artemis.Entity caster, Artemis.Entity self,
            float effectParameter, float duration, params ITimingEvent[] events)
            : base(caster, self, effectParameter, duration, StackType.NonStackRemoveOther, typeof(PoisonSkill), false, events)
        {
            if (isResisted)
            {
                return;
            }

            attackPowerMultiplier = effectParameter;
            // Stored as a negative health change and fixed at cast time: a multiplier of 0.2 with
            // caster attack power 100 gives -20 per trigger.
            damagePerTime = -attackPowerMultiplier * caster.GetComponent<AttackComponent>().AttackPower;

            AttachEffect(Service.Get<EffectPathManager>().PoisonEffect, StatusEffectLayer.Ground);

            self.GetComponent<CachingComponent>().GetMaterial().SetColor("_color", Service.Get<EffectPathManager>().data.effectInfo[0].color);

            damageElementType = ElementType.PoisonElement;
            // Kept in a field because UnsubscribeEvent in OnExit needs this same observer
            // instance.
            observe = new ObserverOnStartAttack(TriggerPoison);
            Service.Get<EventManagerSystem>().SubscribeEvent(GameEvent.SelfAsCaster_StartAtk, self, observe);
        }

        public void TriggerPoison(SkillRoutine selfSkill)
        {
            if (selfSkill.skillType == SkillTypeCode.NormalMeleeSkill || selfSkill.skillType == SkillTypeCode.NormalRangedSkill)
            {
                DealPreciseDamage(self, damagePerTime, null);
            }
        }

        public override void OnExit()
        {
            if (isResisted)
            {
                return;
            }
            base.OnExit();
            self.GetComponent<CachingComponent>().GetMaterial().SetColor("_color", Color.white);
            Service.Get<EventManagerSystem>().UnsubscribeEvent(GameEvent.SelfAsCaster_StartAtk, self, observe);
        }

        public override bool IsResisted()
        {
            HealthComponent healthComponent = self.GetComponent<HealthComponent>();
            if (healthComponent.Immunity)
            {
                return true;
            }
            // Poison resistance plus all-element resistance is compared against the roll, so
            // values of 0.2 and 0.1 resist on rolls under 0.3.
            return healthComponent.poisonRes + healthComponent.allElementRes > rot.utils.Tools.Random.RangeFloat(0f, 1f);
        }

        protected override CharacterStatus GetCharacterStatus()
        {
            return CharacterStatus.Poison;
        }
    }
}
