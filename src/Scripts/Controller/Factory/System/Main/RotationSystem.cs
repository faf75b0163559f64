/*
 * Turns each living character's forward vector toward the target direction held in its movement
 * component, and pushes the result to the character's view through its mediator. An intermediate
 * rotation snaps at once; otherwise the turn is limited by rotateSpeed. The target flag clears
 * when forward is close enough to the target or there is nothing to turn to.
 */
using Artemis;
using Artemis.System;
using rot.main.components;
using rot.utils;
using UnityEngine;

namespace rot.main.systems
{
    public class RotationSystem : EntityProcessingSystemWithTime
    {
        public RotationSystem(bool subscribeSimTime)
            : base(Aspect.All(typeof(TransformComponent),
                                typeof(MovementComponent),
                                typeof(CharacterMediatorComponent),
                                typeof(CharacterStateMachineComponent)), subscribeSimTime)
        {
            
        }

        public override void Process(Entity entity, float deltaTime)
        {

            MovementComponent moveC = entity.GetComponent<MovementComponent>();

			// A zero direction or a dead character cancels any pending turn.
			if (moveC.targetDirection == Vector3.zero || !entity.GetComponent<HealthComponent>().IsAlive())
			{
				moveC.havingTargetDirection = false ;
				moveC.isIntermediateRotation = false ;
			}

            if (moveC.havingTargetDirection)
            {
                // A stunned character keeps its pending turn but does not rotate until the stun
                // ends.
                if (entity.GetComponent<CharacterStateMachineComponent>().CurrentState is rot.main.characterstate.state.StunState)
                {
                    return;
                }

                TransformComponent transform = entity.GetComponent<TransformComponent>();

                if (moveC.isIntermediateRotation)
                {
                    transform.forward = moveC.targetDirection.normalized;

                    moveC.isIntermediateRotation = false;
                }
                else
                {

					// The turn per frame is deltaTime times rotateSpeed in radians, for example
					// 0.02 s at speed 6 gives 0.12 radians. A magnitude delta of 0 keeps the
					// length of forward.
					transform.forward = Vector3.RotateTowards(transform.forward, moveC.targetDirection, deltaTime * moveC.rotateSpeed, 0f);
                }
				CharacterMediatorComponent	medi = entity.GetComponent<CharacterMediatorComponent>() ;
				medi.SetRotation(transform.forward) ;
				// Rotation is treated as finished once Tools.SquareDistance of the difference
				// drops below 0.01.
				if (Tools.SquareDistance(transform.forward - moveC.targetDirection) < 0.01f)
                {
                    moveC.havingTargetDirection = false;
                }
            }
        }
    }
	
}
