/*
 * Flags the entity as a marked target in AttackManagerSystem for the duration and attaches a head
 * effect; OnExit clears the flag. Resistance is immunity or a random roll under ccResistance.
 */
using Artemis;
using UnityEngine;
using rot.main.components;
using rot.main.skill.timingEvent;
using rot.effectEditor;
using drataTo.Utils.Core;
using rot.utils;


namespace rot.main.skill
{
	public class ForceAttackSkill : CCRoutine
	{
        private float miniStunDur = 0.05f;
        private CharacterStateMachineComponent smc;
        private MovementComponent move;
        private ICallback input;


        private float changeDirCountdown = 0.05f;
        private float delayDirCountdown = 0.05f;

        public ForceAttackSkill(Entity caster, Entity self, float effectParameter, float duration, params ITimingEvent[] events) : 
            base(caster, self, effectParameter, duration, StackType.NonStackRemoveOther, typeof(ForceAttackSkill), false, events)
		{
            if (isResisted) { return; }

            Service.Get<AttackManagerSystem>().UpdateMarkedTarget(self, true);
            DLog.Log("66666666 add mark");

            AttachEffect(Service.Get<EffectPathManager>().data.effects[51], StatusEffectLayer.Head);
        }

        public override void OnExit()
        {
            if (isResisted) { return; }
            // Pairs with the true call in the constructor; both are skipped when the effect was
            // resisted.
            Service.Get<AttackManagerSystem>().UpdateMarkedTarget(self, false);
            DLog.Log("77777777 release mark");
            base.OnExit();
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
            return CharacterStatus.ForceAttack;
        }
    }
}
