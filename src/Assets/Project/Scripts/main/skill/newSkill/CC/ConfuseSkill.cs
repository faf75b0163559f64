/*
 * Makes the entity wander for the effect's duration. The constructor stuns it, attaches a head
 * effect and grants its movement component AdvanceAccess. OnUpdate lifts the stun after a short
 * delay and, each frame, adds a movement request along runningDir at 80% of the entity's speed.
 * runningDir starts as the current facing and is re-rolled from the facing every changeDirDelay
 * seconds. OnExit removes the access level, and also the stun if the delay never ran out.
 */
using Artemis;
using UnityEngine;
using Tools = rot.utils.Tools;
using rot.main.components;
using rot.main.skill.timingEvent;
using utils.hudtext;
using drataTo.Utils.Core;

namespace rot.main.skill
{
	public class ConfuseSkill : CCRoutine
	{
        /// <summary>
        /// Upper bound of the random turn; the lower bound is -angle / 6, so with 30 each re-roll
        /// turns between -5 and 30 from the current facing.
        /// </summary>
        float angle = 30.0f;

        private TransformComponent trans;
        private MovementComponent move;

        private float changeDirDelay = 0.3f;
        private float changeDirCountdown;

        /// <summary>
        /// While this is zero or above, the stun added in the constructor is still held; it is
        /// pushed below zero once, at the moment the stun is released.
        /// </summary>
        private float startMovingDelay = 0.05f;

        private Vector2 runningDir;

        CharacterStateMachineComponent smc;

        public ConfuseSkill(Entity caster, Entity self, float effectParameter, float duration, params ITimingEvent[] events) : 
            base(caster, self, effectParameter, duration, StackType.NonStackRemoveOther, typeof(ConfuseSkill), false,  events)
		{
            // When resisted the constructor stops here and the fields stay unset, which is why
            // every other method returns early on the same flag.
            if (isResisted) { return; }
            DLog.Log("777777777 confused: ccResistance: " + self.GetComponent<HealthComponent>().ccResistance);
            trans = self.GetComponent<TransformComponent>();
            move = self.GetComponent<MovementComponent>();

            smc = self.GetComponent<CharacterStateMachineComponent>();
            changeDirCountdown = changeDirDelay;
            //init running dir = current forward
            runningDir = new Vector2(trans.forward.x, trans.forward.z);
            
            smc.AddStunStatus();
            AttachEffect(Service.Get<EffectPathManager>().ConfuseEffect, StatusEffectLayer.Head);
            move.AddAccessLevel(AccessLevel.AdvanceAccess);
        }

        public override void OnUpdate(float dt)
        {
            base.OnUpdate(dt);
            if (isResisted) { return; }

            if (startMovingDelay >= 0)
            {
                startMovingDelay -= dt;
                if (startMovingDelay < 0)
                {
                    smc.ReleaseStunStatus();
                }
            }

            changeDirCountdown -= dt;

            if (changeDirCountdown < 0)
            {
                changeDirCountdown = changeDirDelay;
                // The rotation starts from trans.forward at this moment, not from the previous
                // runningDir.
                Vector3 randDir = Tools.RotateAroundY(trans.forward, Tools.Random.RangeFloat(-angle / 6, angle));
                runningDir = new Vector2(randDir.x, randDir.z);
            }

            // A new request is taken from the pool every frame and the speed is read anew each
            // time, so a movingSpeed of 5 gives 4 and a later slow applies at once.
            move.AddMovingRequest(MovingRequestPool.Instance.
                GetMovingTowardDirectionRequest(AccessLevel.GodAccess, MovingRequest.AccessTypeBothMovingAndAtk,
                runningDir, (move.movingSpeed*0.8f), 0, true, true));
        }

        public override void OnExit()
        {
            if (isResisted) { return; }
            move.RemoveAccessLevel(AccessLevel.AdvanceAccess);
            // Releases the stun only if OnUpdate had not yet done so, keeping one release per
            // AddStunStatus.
            if (startMovingDelay >= 0) { startMovingDelay = -1; smc.ReleaseStunStatus(); }
            base.OnExit();
        }

        public override bool IsResisted()
        {
            HealthComponent health = self.GetComponent<HealthComponent>();
            
            if (health.Immunity)
            {
                return true;
            }

            // A ccResistance of 0.3 resists a roll of 0.25 but not one of 0.4; zero or less never
            // resists.
            if (Tools.Random.RangeFloat(0.0f, 1.0f) < health.ccResistance)
            {
                return true;
            }

            return false;
        }

        protected override CharacterStatus GetCharacterStatus()
        {
            return CharacterStatus.Confuse;
        }
    }
}
