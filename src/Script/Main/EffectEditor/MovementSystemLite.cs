/*
 * Artemis system, registered for the draw loop, that processes entities holding transform,
 * movement and CharacterViewLite components: it steps any pending moving request and turns toward
 * a target direction, copying the result onto the view transform so the GameObject follows the
 * entity.
 */
using Artemis.System;
using rot.utils;
using Artemis;
using rot.main.components;
using UnityEngine;

namespace rot.effectEditor
{
	public class MovementSystemLite : EntityProcessingSystemWithTime
	{
		public MovementSystemLite(bool subscribeSimTime)
			: base(Aspect.All(typeof(TransformComponent), typeof(MovementComponent), typeof(CharacterViewLite)), subscribeSimTime)
		{
		}
	
		public override void Process(Entity entity, float deltaTime)
		{
			MovementComponent movement = entity.GetComponent<MovementComponent>();
			TransformComponent transform = entity.GetComponent<TransformComponent>();
			CharacterViewLite view = entity.GetComponent<CharacterViewLite>();
			if (movement.movingRequest != null)
			{
				// Step = normalized 2D direction times preferred speed times frame time, laid onto
				// the XZ plane; e.g. direction (3,4), speed 5, dt 0.02 gives (0.06, 0, 0.08).
				Vector2 dir = movement.movingRequest.PreferDir.normalized * movement.movingRequest.preferVelo * deltaTime;
				Vector3 dir3 = new Vector3(dir.x, 0.0f, dir.y);
				transform.absolutePos += dir3;
				view.trans.position += dir3;
				movement.movingRequest.Update(deltaTime);
				// The request ages by deltaTime each frame and is dropped once it reports expiry.
				if (movement.movingRequest.Expire())
				{
					movement.DeleteMovingRequest();
				}
			}
			if (movement.havingTargetDirection)
			{
				// A zero target can't be turned toward, so the turn ends at once.
				if (movement.targetDirection == Vector3.zero)
				{
					movement.havingTargetDirection = false;
					movement.isIntermediateRotation = false;
				}
				else
				{
					// An intermediate rotation snaps to the target in one frame; otherwise forward
					// turns by at most deltaTime * rotateSpeed radians per frame.
					if (movement.isIntermediateRotation)
					{
						transform.forward = movement.targetDirection.normalized;
						movement.isIntermediateRotation = false;
					}
					else
					{
						transform.forward = Vector3.RotateTowards(transform.forward, movement.targetDirection, deltaTime * movement.rotateSpeed, 0);
					}
					view.trans.forward = transform.forward;
					// The turn counts as done once the squared distance between forward and target
					// is below 0.01.
					if (Tools.SquareDistance(transform.forward - movement.targetDirection) < 0.01f)
					{
						movement.havingTargetDirection = false;
					}
				}
					
			}
		}
	}
}
