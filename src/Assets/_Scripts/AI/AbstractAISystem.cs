/*
 * Base for entity systems that drive AI characters through an AbstractAIComponent state. Process
 * does nothing; a subclass calls onProcess for each entity. onProcess updates the component, may
 * run target finding and DoAction, and moves dead entities to DIE. It then dispatches on the
 * current state to an On... hook. The ChangeTo... helpers only set state for that dispatch, and
 * the default move and attack hooks act by sending input actions through universalInputSystem.
 */
using System.Collections.Generic;
using Artemis;
using Artemis.System;
using UnityEngine;
using rot.main.components;
using rot.utils;
using rot.main.datamanager;
using drataTo.Utils.Core;

namespace rot.main.ai
{
	public abstract class AbstractAISystem : EntityProcessingSystemWithTime
	{
		private const int MIN_VALUE = 0;
		private const int RANGE_FIND = 10000;

		/// <summary>The universal input system.</summary>
		protected ICallback universalInputSystem;

		protected abstract float GetViewRange();

		/// <summary>
		/// Only entities with component type t, a TransformComponent and a
		/// CharacterStateMachineComponent are processed.
		/// </summary>
		public AbstractAISystem(bool subscribeSimTime, ICallback universalInputSystem, System.Type t): base (Aspect.All(t, typeof(TransformComponent), typeof(CharacterStateMachineComponent)), subscribeSimTime)
		{
			this.universalInputSystem = universalInputSystem;
		}

		/// <summary>
		/// Left empty, because per-entity work happens when subclasses call onProcess with their
		/// own AI component.
		/// </summary>
		public override void Process(Entity entity, float deltaTime)
		{
		}

		//Method wrapper for processing each entity in boss
		protected void onProcess(int entityID, float deltaTIme, AbstractAIComponent AI)
		{
			// A null component skips everything, including OnAIDisable.
			if (AI == null)
			{
				return;
			}

			// OnUpdate runs on every call, even while processing is disabled.
			AI.OnUpdate(deltaTIme);

			// Stays true unless processing is still enabled after all the steps, so OnAIDisable
			// runs whether processing was off on entry or was turned off during the call.
			bool OnAIDisableFromOutside = true;

			if (AI.IsEnableProcess())
			{
				AI.OnProcess(deltaTIme);

				if (AI.IsAlive())
				{
					//Find target
					if (AI.EnableFindTarget())
					{
						// Resolves to the private one-argument overload, which calls the
						// OnFindTarget hook, not to the protected overload that returns an id.
						FindTarget(entityID);
						AI.FindTargetSuccess();
					}

					//Update action
					if (AI.EnableUpdateAction())
					{
						DoAction(entityID, deltaTIme, AI);
						AI.UpdateActionSuccess();
					}
				}
				else
				{
					//If die state
					ChangeToDieState(AI);
				}

				// Checked again because the earlier steps may have disabled processing; only then
				// is the current state acted on.
				if (AI.IsEnableProcess())
				{
					OnAIDisableFromOutside = false;
					Action(entityID, AI);
				}
			}

			if(OnAIDisableFromOutside)
			{
				OnAIDisable(entityID);
			}
		}

		protected virtual void DoAction(int entityID, float deltaTime, AbstractAIComponent AI)
		{

		}

		//Do action method
		private void Action(int entityID, AbstractAIComponent AI)
		{
			// States with no case do nothing; FOLLOW and ATTACK pass the entity ids stored on the
			// component.
			switch(AI.CurState)
			{
			case AIState.SUMMON:
				Summon(entityID);
				break;
			case AIState.IDLE:
				Idle(entityID);
				break;
			case AIState.MOVE_DIRECTION:
				MoveDirection(entityID, AI, AI.TargetPoint);
				break;
			case AIState.MOVE_PATH:
				MovePath(entityID, AI, AI.TargetPoint);
				break;
			case AIState.FOLLOW:
				Follow(entityID, AI.FollowEntity);
				break;
			case AIState.ATTACK:
				Attack(entityID, AI.Target);
				break;
			case AIState.USE_SKILL:
				UseSKill(entityID);
				break;
			case AIState.DIE:
				Die(entityID);
				break;
			}
		}

		//Method to find target.This method will return target'id of an entity
		protected int FindTarget(int entityID, AbstractAIComponent AI)
		{
			// Returns the chosen target's id, or -1 when this entity is invalid or dead or when no
			// target is found within GetViewRange.
			Entity entity = entityWorld.GetEntity(entityID);
			if(!rot.utils.Tools.IsValidEntity<HealthComponent>(entity) ||
				!entity.GetComponent<HealthComponent>().IsAlive())
			{
				return -1;
			}

			string group = rot.utils.Tools.GetGroupPerspectiveAdaption(entity.Group, ("e"));
			Artemis.Utils.Bag<Entity> lstEnemy;
			// Marked targets of the computed group take priority; only when none are marked is
			// every entity in that group considered.
			if(Service.Get<AttackManagerSystem>().markedTargets[group].Count > 0)
			{
				lstEnemy = Service.Get<AttackManagerSystem>().markedTargets[group];
			}
			else
			{
				lstEnemy = entityWorld.GroupManager.GetEntities(group);
			}

			Entity target = rot.utils.Tools.GetAutoTargetForAI(entity, lstEnemy, GetViewRange());

			return target != null ? target.Id : -1;
		}

		protected void CheckNextCellAndMove(int entityID, AbstractAIComponent AI, Vector3 targetPos)
		{
			Entity entity = entityWorld.GetEntity(entityID);
			TransformComponent transformCom = entity.GetComponent<TransformComponent>();

			// An entity already on MOVE_PATH needs a clear margin of 3 cells instead of 1 before
			// it switches back to direct movement.
			int extract = AI.CurState == AIState.MOVE_PATH ? 3 : 1;

			if (NextCellCanTrigger(transformCom, extract))
			{
				ChangeToMoveDirectionState(AI, targetPos);
			}
			else
			{
				ChangeToMovePathState(AI, targetPos);
			}
		}

		/// <summary>
		/// True only if every cell in the box around the collider, widened by extract cells on each
		/// side, lies within 0..lengthX and 0..lengthZ and is not an obstacle. Example: if both
		/// rounded X edges fall in cell c, extract 1 spans c-1..c+1 (3 columns) and extract 3 spans
		/// 7 columns, so 9 or 49 cells are checked.
		/// </summary>
		private bool NextCellCanTrigger(TransformComponent transform, int extract = 1)
		{
			MapData mapData  = BlackBoard.GetEntry<MapData>("MapData"); 

			// Expects the transform's collider to be a CircleCollider, whose radius sets the box
			// size.
			CircleCollider circleColider = (CircleCollider)transform.Collider;

			// Entries 0 and 1 supply only the X bounds of the box, and entries 2 and 3 only the Z
			// bounds.
			CellPos[] cellExtract = new CellPos[4];
			cellExtract [0] = new CellPos(
				Tools.CellRound(transform.absolutePos.x - circleColider.radius) - extract, transform.pos.Z);
			cellExtract [1] = new CellPos(
				Tools.CellRound(transform.absolutePos.x + circleColider.radius) + extract, transform.pos.Z);
			cellExtract [2] = new CellPos(
				transform.pos.X, Tools.CellRound(transform.absolutePos.z - circleColider.radius) - extract);
			cellExtract [3] = new CellPos(
				transform.pos.X, Tools.CellRound(transform.absolutePos.z + circleColider.radius) + extract);

			List<CellPos> listExtract = new List<CellPos>();
			for(int i = cellExtract[0].X; i <= cellExtract[1].X; i++)
			{
				for(int j = cellExtract[2].Z; j <= cellExtract[3].Z; j++)
				{
					CellPos cell = new CellPos(i, j);
					listExtract.Add(cell);
				}
			}

			for(int i = 0; i < listExtract.Count; i++)
			{
				CellPos cellExt = listExtract[i];
				if(cellExt.X < 0 || cellExt.X > mapData.lengthX ||
					cellExt.Z < 0|| cellExt.Z > mapData.lengthZ)
				{
					return false;	
				}

				if(mapData.IsObstacle(cellExt.X, cellExt.Z))
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// The distance must be strictly less than radius, so a point exactly at radius does not
		/// collide.
		/// </summary>
		protected bool IsCollide(Vector3 position, Vector3 targetPosition, float radius)
		{
			return Distance(position, targetPosition) < radius;
		}
			
		/// <summary>
		/// True as soon as one position is within radius; an empty list gives false.
		/// </summary>
		protected bool IsCollide(Vector3 position, List<Vector3> listPosition, float radius)
		{
			bool isCollide = false;

			for (int i = 0; i < listPosition.Count; i++)
			{
				if (IsCollide(position, listPosition [i], radius))
				{
					isCollide = true;
					break;
				}
			}

			return isCollide;
		}

		/// <summary>
		/// Both entities must exist and have a TransformComponent, because nothing is checked here.
		/// </summary>
		protected float Distance(int sourceID, int targetID)
		{
			Entity source = entityWorld.GetEntity(sourceID);
			Entity target = entityWorld.GetEntity(targetID);

			TransformComponent sourceTransform = source.GetComponent<TransformComponent>();
			TransformComponent targetTransform = target.GetComponent<TransformComponent>();

			float distance = Distance(sourceTransform.absolutePos, targetTransform.absolutePos);

			return distance;
		}

		/// <summary>
		/// Returns silently if either entity is missing; when both positions coincide, Unity's
		/// normalized gives a zero direction.
		/// </summary>
		protected void SetForward(int entityID,  int target)
		{
			Entity entity = entityWorld.GetEntity(entityID);
			Entity targetEntity = entityWorld.GetEntity(target);

			if(entity == null || targetEntity == null)
			{
				return;
			}
			
			TransformComponent entityTransform = entity.GetComponent<TransformComponent>();
			TransformComponent targetTransform = targetEntity.GetComponent<TransformComponent>();

			Vector3 direction = (targetTransform.absolutePos - entityTransform.absolutePos).normalized;

			MovementComponent movementComponent = entity.GetComponent<MovementComponent>();
			movementComponent.SetRotateTo(direction, false, AccessLevel.AIAccess);
		}
			
		protected float Distance(Vector3 v1, Vector3 v2)
		{
			Vector3 subtract = v1 - v2;
			return subtract.magnitude;
		}

		/// <summary>
		/// These ChangeTo... helpers ignore a null component and set only the state plus any target
		/// point or follow id. The matching hook runs at the next Action dispatch, which in the
		/// same onProcess call comes after DoAction.
		/// </summary>
		protected void ChangeToIdleState(AbstractAIComponent AI)
		{
			if(AI == null)
			{
				return;
			}

			AI.CurState = AIState.IDLE;
		}

		protected void ChangeToMovePathState(AbstractAIComponent AI, Vector3 targetPoint)
		{
			if(AI == null)
			{
				return;
			}

			AI.CurState = AIState.MOVE_PATH;
			AI.TargetPoint = targetPoint;
		}

		protected void ChangeToMoveDirectionState(AbstractAIComponent AI, Vector3 targetPoint)
		{
			if(AI == null)
			{
				return;
			}

			AI.CurState = AIState.MOVE_DIRECTION;
			AI.TargetPoint = targetPoint;
		}

		protected void ChangeToFollowState(AbstractAIComponent AI, int entityID)
		{
			if(AI == null)
			{
				return;
			}

			AI.CurState = AIState.FOLLOW;
			AI.FollowEntity = entityID;
		}

		protected void ChangeToAttackState(AbstractAIComponent AI)
		{
			if(AI == null)
			{
				return;
			}

			AI.CurState = AIState.ATTACK;
		}

		protected void ChangeToSkillState(AbstractAIComponent AI)
		{
			if(AI == null)
			{
				return;
			}

			AI.CurState = AIState.USE_SKILL;
		}

		protected void ChangeToDieState(AbstractAIComponent AI)
		{
			if(AI == null)
			{
				return;
			}

			AI.CurState = AIState.DIE;
		}

		//Method change to specific state
		private void FindTarget(int entityID)
		{
			//Check if entity has been destroyed
			if(!WorldContainsEntity(entityID))
			{
				return;
			}
				
			OnFindTarget(entityID);
		}

		private void Summon(int entityID)
		{
			//Check if entity has been destroyed
			if(!WorldContainsEntity(entityID))
			{
				return;
			}

			OnSummon(entityID);
		}

		private void Idle(int entityID)
		{
			//Check if entity has been destroyed
			if(!WorldContainsEntity(entityID))
			{
				return;
			}

			OnIdle(entityID);
		}

		private void MoveDirection(int entityID, AbstractAIComponent AI, Vector3 targetPoint)
		{
			//Check if entity has been destroyed
			if(!WorldContainsEntity(entityID))
			{
				return;
			}

			OnMoveDirection(entityID, AI, targetPoint);
		}

		private void MovePath(int entityID, AbstractAIComponent AI, Vector3 targetPoint)
		{
			//Check if entity has been destroyed
			if(!WorldContainsEntity(entityID))
			{
				return;
			}

			OnMovePath(entityID, AI, targetPoint);
		}

		private void Follow(int entityID, int targetID)
		{
			//Check if entity has been destroyed
			if(!WorldContainsEntity(entityID))
			{
				return;
			}

			OnFollow(entityID, targetID);
		}

		/// <summary>
		/// Only the acting entity is checked; targetID reaches OnAttack unchecked, and SetForward
		/// there returns early if the target does not exist.
		/// </summary>
		private void Attack(int entityID, int targetID)
		{
			//Check if entity has been destroyed
			if(!WorldContainsEntity(entityID))
			{
				return;
			}

			OnAttack(entityID, targetID);
		}

		private void UseSKill(int entityID)
		{
			//Check if entity has been destroyed
			if(!WorldContainsEntity(entityID))
			{
				return;
			}

			OnUseSkill(entityID);
		}

		private void Die(int entityID)
		{
			//Check if entity has been destroyed
			if(!WorldContainsEntity(entityID))
			{
				return;
			}
				
			OnDie(entityID);
		}

		//Use for check before change state
		private bool WorldContainsEntity(int entityID)
		{
			// -1 counts as absent without a world lookup.
			if(entityID == -1)
			{
				return false;
			}

			Entity entity = entityWorld.GetEntity(entityID);
			if(entity == null)
			{
				return false;
			}

			return true;
		}

		//Virtual method to work when state change
		protected virtual void OnFindTarget(int entityID)
		{

		}

		protected virtual void OnSummon(int entityID)
		{

		}

		protected virtual void OnIdle(int entityID)
		{

		}

		/// <summary>
		/// Sends JOYSTICK_MOVE_START and then JOYSTICK_MOVE with the unit direction toward
		/// targetPoint, and repeats this on every dispatch while the state stays MOVE_DIRECTION.
		/// </summary>
		protected virtual void OnMoveDirection(int entityID, AbstractAIComponent AI, Vector3 targetPoint)
		{
			Entity entity = entityWorld.GetEntity(entityID);
			TransformComponent transform = entity.GetComponent<TransformComponent>();

			Vector3 direction = (targetPoint - transform.absolutePos).normalized;

			universalInputSystem.Callback(ActionType.JOYSTICK_MOVE_START, new object[]{entity.Id});
			universalInputSystem.Callback (ActionType.JOYSTICK_MOVE, new object[]{entity.Id, direction});
		}

		protected virtual void OnMovePath(int entityID, AbstractAIComponent AI, Vector3 targetPoint)
		{
			Entity entity = entityWorld.GetEntity(entityID);
			CharacterStateMachineComponent stateMachine = entity.GetComponent<CharacterStateMachineComponent>();

			// The CELL_CLICKED input is sent only when the state machine would allow entering its
			// moving state, ignoring conditions; the target's x and z are passed as a Vector2.
			if(stateMachine.IsLegalTransitionIgnoreCondition(stateMachine.movingState))
			{
				universalInputSystem.Callback (ActionType.CELL_CLICKED, new object[]{entity.Id, new Vector2(targetPoint.x, targetPoint.z)});

			}
		}

		protected virtual void OnFollow(int entityID, int targetID)
		{

		}

		/// <summary>
		/// Turns the entity toward the target first, so the combo input attacks in that direction.
		/// </summary>
		protected virtual void OnAttack(int entityID, int targetID)
		{
			Entity entity = entityWorld.GetEntity(entityID);
			MovementComponent movementCom = entity.GetComponent<MovementComponent>();

			SetForward(entityID, targetID);

			universalInputSystem.Callback(ActionType.INPUT_ATTACK_COMBO_ALL, new object[]{entity.Id});
		}

		protected virtual void OnUseSkill(int entityID)
		{

		}

		protected virtual void OnDie(int entityID)
		{

		}

		protected virtual void OnAIDisable(int entityID)
		{
		}
	}
}
