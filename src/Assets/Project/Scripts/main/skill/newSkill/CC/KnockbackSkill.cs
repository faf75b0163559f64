/*
 * Pushes the entity along a direction over the given duration and holds a knockback state until
 * exit. It is built without a caster or timing events. It is refused while a FreezeSkill is in the
 * active list, and FreezeSkill cuts short any running knockback when it is applied.
 */
using Artemis;
using UnityEngine;
using rot.main.components;
using drataTo.Utils.Core;

namespace rot.main.skill
{
	public class KnockbackSkill : CCRoutine
	{
        private MovementComponent move;
        private CharacterStateMachineComponent smc;
        private GameObject knockbackEffect;

        private Vector3 startPosTest;
        /// <summary>
        /// dir is normalized and only its x and z reach the push request; knockbackDistance also
        /// goes to the base as the effect parameter.
        /// </summary>
        public KnockbackSkill(Entity self, Vector3 dir, float knockbackDistance, float duration) :
            base(null, self, knockbackDistance, duration, StackType.NonStackRemoveOther, typeof(KnockbackSkill), false, null)
		{
            if (isResisted) { return; }
            startPosTest = selfTransform.absolutePos;
            Initialization(dir.normalized, knockbackDistance, duration);
		}

        private void Initialization(Vector3 dir, float knockBackDistance, float duration)
        {
            self.GetComponent<MovementComponent>().AddMovingRequest(MovingRequestPool.Instance.
                GetPushRequest(AccessLevel.AdvanceAccess, MovingRequest.AccessTypeBothMovingAndAtk, 
                new Vector2(dir.x, dir.z), knockBackDistance, duration, 0));

            smc = self.GetComponent<CharacterStateMachineComponent>();
            smc.AddKnockbackStatus(duration);

            string knockbackEffectPath = Service.Get<EffectPathManager>().KnockbackEffect;
            // When the effect path is null or empty, no visual is attached.
            if (!string.IsNullOrEmpty(knockbackEffectPath))
            {
                AttachEffect(knockbackEffectPath, StatusEffectLayer.Ground);
            }
        }

        public override void OnExit()
        {
            if (isResisted) { return; }
            base.OnExit();
            smc.ReleaseKnockbackStatus();
        }

        public override bool IsResisted()
        {
            AttackComponent selfAttackComp = self.GetComponent<AttackComponent>();
            //if freeze is present, knockback is resisted
            for (int i = selfAttackComp.activeCCList.Count - 1; i >= 0; i--)
            {
                if (selfAttackComp.activeCCList[i].GetType() == typeof(FreezeSkill))
                {
                    return true;
                }
            }

            HealthComponent health = self.GetComponent<HealthComponent>();
            if (health.Immunity)
            {
                return true;
            }
            
            return false;
        }
    }
}
