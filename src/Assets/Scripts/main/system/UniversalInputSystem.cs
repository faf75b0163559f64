using System.Collections.Generic;
using Artemis;
using Artemis.System;
using drataTo.Utils.Core;
using rot.main.components;
using rot.main.datamanager;
using rot.utils;
using UnityEngine;

namespace rot
{
	// Where every battle input ends up, from the player (ManualInputSystem), the AI systems or the defense portals:
	// Callback(action, entityId, …) moves the entity (joystick direction, clicked cell or ground point) or queues the attack, skill
	// and summon inputs (input id, skill slot) on its AttackComponent.inputQueue. An entity whose
	// BlockInputComponent is blocking ignores new inputs (movement too while it blocks everything). REVIVE asks the
	// battle to revive the leader (ReviveLeaderSignal).
	public class UniversalInputSystem : EntitySystem, ICallback
	{
		public UniversalInputSystem()
		{
		}

		public override void Process()
		{
		}

		public void Callback(ActionType action, params object[] cookie)
		{
			if (cookie == null || cookie.Length == 0 || !(cookie[0] is int))
				return;
			Entity entity = entityWorld.GetEntity((int)cookie[0]);
			if (entity == null || entity.DeletingState)
				return;
			BlockInputComponent block = entity.GetComponent<BlockInputComponent>();
			switch (action)
			{
			case ActionType.JOYSTICK_MOVE_START:
				break;
			case ActionType.JOYSTICK_MOVE:
				if ((block != null && block.IsBlockingAll) || cookie.Length < 2 || !(cookie[1] is Vector3))
					return;
				MoveToward(entity, (Vector3)cookie[1], Access(cookie, 2));
				break;
			case ActionType.JOYSTICK_MOVE_END:
				StopMoving(entity);
				break;
			case ActionType.REVIVE:
				if (block != null && block.IsBlocked)
					return;
				Service.Get<SignalManager>().reviveLeaderSignal.Dispatch();
				if (block != null)
					block.StartAction(action);
				break;
			case ActionType.CELL_CLICKED:
				if ((block != null && block.IsBlockingAll) || cookie.Length < 2 || !(cookie[1] is CellPos || cookie[1] is Vector2))
					return;
				// the AI systems send the goal as a ground point (x, z)
				MoveTo(entity, cookie[1] as CellPos ?? Tools.Vector3ToCellPos(new Vector3(((Vector2)cookie[1]).x, 0f, ((Vector2)cookie[1]).y)), Access(cookie, 2));
				break;
			default:
				if (block != null && block.IsBlocked)
					return;
				QueueInput(entity, action, SlotOf(action, cookie));
				if (block != null)
					block.StartAction(action);
				break;
			}
		}

		// the skill slot of an INPUT_SKILL (entityId, group, slot, …); 0 for the other inputs
		static int SlotOf(ActionType action, object[] cookie)
		{
			if ((action == ActionType.INPUT_SKILL || action == ActionType.INPUT_SKILL_2) && cookie.Length > 2 && cookie[2] is int)
				return (int)cookie[2];
			return 0;
		}

		static AccessLevel Access(object[] cookie, int index)
		{
			return cookie.Length > index && cookie[index] is AccessLevel ? (AccessLevel)cookie[index] : AccessLevel.UserAccess;
		}

		static void QueueInput(Entity entity, ActionType action, int slot)
		{
			AttackComponent attack = entity.GetComponent<AttackComponent>();
			if (attack == null)
				return;
			KeyValuePair<int, float> input = new KeyValuePair<int, float>((int)action, slot);
			// an input still waiting is not queued again: the AI systems ask for their attack every frame
			if (!attack.inputQueue.Contains(input))
				attack.inputQueue.Enqueue(input);
		}

		static void MoveToward(Entity entity, Vector3 direction, AccessLevel access)
		{
			MovementComponent move = entity.GetComponent<MovementComponent>();
			if (move == null)
				return;
			move.DeleteMovingRequest();
			move.AddMovingRequest(MovingRequestPool.Instance.GetMovingTowardDirectionRequest(access, MovingRequest.AccessTypeMoving,
				new Vector2(direction.x, direction.z), move.movingSpeed));
		}

		static void MoveTo(Entity entity, CellPos cell, AccessLevel access)
		{
			MovementComponent move = entity.GetComponent<MovementComponent>();
			if (move == null)
				return;
			move.DeleteMovingRequest();
			move.AddMovingRequest(MovingRequestPool.Instance.GetMovingTowardGoalRequest(access, MovingRequest.AccessTypeMoving, entity,
				new List<CellPos> { cell }, move.movingSpeed));
		}

		static void StopMoving(Entity entity)
		{
			MovementComponent move = entity.GetComponent<MovementComponent>();
			if (move != null)
				move.DeleteMovingRequest();
		}
	}
}
