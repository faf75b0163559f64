/*
 * Moves entities by handing each one's current moving request to an RVO agent as a preferred
 * velocity, stepping the shared RVO simulator once per frame, and copying the agent positions back
 * into the transform. In Process, each entity expires its timed rotate request, drains its request
 * queue and gets its preferred velocity. ProcessEntities then steps the simulator. For each entity
 * it expires requests, detects being stuck, clamps sudden jumps for tag "l" and syncs the
 * position. The no-enemy speed multiplier is shared state: it is recomputed at the end of each
 * frame and read by the next frame's Process, the trail logic and the jump clamp.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Artemis;
using Artemis.System;
using Artemis.Manager;
using rot.main.components;
using rot.main.datamanager;
using rot.main.systems.modifiers;
using rot.main.systems;
using rot.main.characterstate;
using rot.main.characterstate.state;
using rot.utils;
using UnityEngine;
using rot.main.uicontroller.pause;
using rot.Configuration;
using drataTo.Utils.Core;
using rot.main.boardcell.component;
using RVO;
using Vector2 = UnityEngine.Vector2;

namespace rot.main.systems {
    public class MovementSystem : EntityProcessingSystemWithTime {
		private string runningTrailEffect;
		/// <summary>
		/// Read from the blackboard map data when the boost switches on, then used to aim the
		/// direction indicator.
		/// </summary>
		private Vector3 heroDestination;
		public MovementSystem(bool subscribeSimTime) : base(Aspect.All(typeof(TransformComponent), typeof(MovementComponent), typeof(CharacterMediatorComponent), typeof(AgentComponent)), subscribeSimTime) {
			runningTrailEffect = Service.Get<EffectPathManager>().NoEnemySpeedUpEffect;
			noEnemyBoostSpeed = Service.Get<EffectPathManager>().data.NoEnemyBoostSpeed;
		}

		/// <summary>
		/// Squared distance, so the real threshold is about 0.07 units, the square root of 0.005.
		/// </summary>
		public static float SquaredImmobileDisThreshold = 0.005f;
		/// <summary>
		/// Seconds an entity with a goal may stay near its recorded immobile spot before a waypoint
		/// is skipped or the request is dropped.
		/// </summary>
		public static float ImmobilePeriodLimit = 0.3f;

		/// <summary>
		/// Holds 1 while any entity outside group "a" is alive, and noEnemyBoostSpeed otherwise.
		/// </summary>
		public float noEnemySpeedUpMultiplierBonus = 1f;
		private float noEnemyBoostSpeed = 1.6f;

        public override void Process(Entity entity, float deltaTime)
        {
            MovementComponent move = entity.GetComponent<MovementComponent>();
            TransformComponent trans = entity.GetComponent<TransformComponent>();
            CharacterStateMachineComponent csm = entity.GetComponent<CharacterStateMachineComponent>();
            AgentComponent agent = entity.GetComponent<AgentComponent>();

			// The w component of lastedRotateRequest serves as the request's remaining lifetime;
			// once it counts down to zero or below, the request is popped, and a non-positive w is
			// left alone.
			if (move.lastedRotateRequest.w > 0) {
				move.lastedRotateRequest.w -= deltaTime;
				if (move.lastedRotateRequest.w <= 0) {
					move.PopRotateRequest();
				}
			}

			// The queue is drained before the flag update and the velocity calculation, so a
			// request accepted this frame already takes effect below.
			ProcessMovingRequestQueue(move, csm, entity);
			csm.UpdateMovingFlag(deltaTime);

			if (agent.agent != null && move.movingRequest != null) {
				// A request that needs the moving state turns the flag on every frame, but
				// velocity is applied only once the state machine is actually in MovingState;
				// until then the preferred velocity is cleared.
				if (move.movingRequest.requireMoveState) {
					csm.TurnOnMovingFlag();
				}
				if (!move.movingRequest.requireMoveState || (move.movingRequest.requireMoveState && csm.CurrentState is MovingState)) {
					if (move.movingRequest.HasGoal) {
						// The goal lies in the x/z ground plane, which maps onto the agent's 2D
						// x/y.
						Vector2 dir = new Vector2(move.movingRequest.Goal.x - trans.absolutePos.x, move.movingRequest.Goal.y - trans.absolutePos.z).normalized;
						// With no waypoints left, PreferDir still holds last frame's direction; if
						// the new direction nearly cancels it, the goal has been passed. Example:
						// old (1,0) plus new (-1,0) is (0,0), squared length 0 < 0.0005, so the
						// request expires and the direction is zeroed.
						if (move.movingRequest.goalList.Count <= 0) {
							Vector2 sumDir = dir + move.movingRequest.PreferDir.normalized;
							if ((sumDir.x * sumDir.x + sumDir.y * sumDir.y) < 0.0005f) {
								move.movingRequest.expired = true;
								dir = Vector2.zero;
							}
						}
						move.movingRequest.PreferDir = dir;
					}
					// Scales the direction to the requested speed. The no-enemy bonus applies only
					// at access level QUEST or lower while in MovingState, e.g. preferVelo 2 with
					// bonus 1.6 gives a preferred speed of 3.2.
					move.movingRequest.PreferDir = move.movingRequest.PreferDir.normalized
						* move.movingRequest.preferVelo
						* (move.movingRequest.accessLevel <= AccessLevel.QUEST && csm.CurrentState is MovingState ? noEnemySpeedUpMultiplierBonus : 1f);
					agent.agent.prefVelocity_.x_ = move.movingRequest.PreferDir.x;
					agent.agent.prefVelocity_.y_ = move.movingRequest.PreferDir.y;
					if (move.movingRequest.rotateTowardRunDir) {
						move.SetRotateTo(new Vector3(move.movingRequest.PreferDir.x, 0, move.movingRequest.PreferDir.y), false, move.movingRequest.accessLevel);
					}
					// A rooted entity still gets the velocity and rotation written above, but
					// deleting the request clears that velocity before the simulator steps.
					if (move.rootedStatus) {
						DeleteMovingRequest(entity, move, agent);
						return;
					}
				} else {
					agent.ClearPrefVelocity();
				}
			}
        }

		/// <summary>
		/// Order matters: the base pass sets preferred velocities, the simulator advances every
		/// agent by SimTimeDelta once, and only then are the agent positions read back.
		/// </summary>
		protected override void ProcessEntities(IDictionary<int, Entity> entities) {
			base.ProcessEntities(entities);
			Simulator.Instance.doStep(entityWorld.SimTimeDelta);

			foreach (Entity entity in entities.Values) {
				if (entity != null && !entity.DeletingState && entity.GetComponent<AgentComponent>().agent != null) {
					MovementComponent move = entity.GetComponent<MovementComponent>();
					TransformComponent trans = entity.GetComponent<TransformComponent>();
					CharacterMediatorComponent mediator = entity.GetComponent<CharacterMediatorComponent>();
					AgentComponent agent = entity.GetComponent<AgentComponent>();
					// Squared distance moved in this step, measured against the transform, which
					// still holds last frame's position.
					float squaredMovingDis = Tools.SquareDistance(trans.absolutePos.x, trans.absolutePos.z, agent.agent.position_.x_, agent.agent.position_.y_);
					// The clamp runs before the transform sync below, so the position copied into
					// the transform is the corrected one.
					if (entity.Tag == "l" && move.movingRequest != null) {
						AdjustMovementToAvoidSuddenTeleport(entity, move, agent, trans, squaredMovingDis);
					}

					if (move.movingRequest != null) {
						move.movingRequest.Update(entityWorld.SimTimeDelta);
						if (move.movingRequest.Expire()) {
							DeleteMovingRequest(entity, move, agent);
						} else if (move.immobilePeriod > 0) {
							if (Tools.SquareDistance(move.immobilePos.x, move.immobilePos.z, agent.agent.position_.x_, agent.agent.position_.y_) < SquaredImmobileDisThreshold) {
								move.immobilePeriod += entityWorld.SimTimeDelta;
							} else {
								move.immobilePeriod = 0;
							}
							// Past the limit, a request with waypoints drops its next one and
							// restarts at half the limit, so another 0.15 s stuck skips the next
							// waypoint; a goal with no waypoints left is abandoned.
							if (move.immobilePeriod > ImmobilePeriodLimit && move.movingRequest.HasGoal) {
								if (move.movingRequest.HasGoal && move.movingRequest.goalList.Count > 0) {
									move.movingRequest.goalList.Dequeue();
									move.immobilePeriod = ImmobilePeriodLimit * 0.5f;
								} else {
									DeleteMovingRequest(entity, move, agent);
									if (entity.Tag == "l") {
										DLog.Log("remove movingRequest of " + entity.Id + " due to Imobilization for too long");
									}
									move.immobilePeriod = 0;
								}
							}
						} else if (squaredMovingDis < SquaredImmobileDisThreshold) {
							move.immobilePos = new Vector3(agent.agent.position_.x_, trans.absolutePos.y, agent.agent.position_.y_);
							move.immobilePeriod = entityWorld.SimTimeDelta;
						} else {
							move.immobilePeriod = 0;
						}
					} else {
						agent.ClearPrefVelocity();
						move.immobilePeriod = 0;
					}
					// A NaN coordinate from the simulator is replaced with the matching
					// worldViewDifference component so NaN is not copied into the transform.
					if (Single.IsNaN(agent.agent.position_.x_)) {
						agent.agent.position_.x_ = trans.worldViewDifference.x;
					}

					if (Single.IsNaN(agent.agent.position_.y_)) {
						agent.agent.position_.y_ = trans.worldViewDifference.z;
					}
					// Height is kept from the transform; only the ground-plane coordinates come
					// from the agent.
					trans.absolutePos = new Vector3(agent.agent.position_.x_, trans.absolutePos.y, agent.agent.position_.y_);
					mediator.SetMovingTo(trans.absolutePosWorldView);
					UpdateRunningTrailEffect(entity, move, mediator);
				}
			}
			// Runs after all positions are synced, so a change to the bonus affects velocities
			// from the next frame on.
			UpdateNoEnemySpeedUpMultiplierBonus(entities);
		}

		/**
		 * Change noEnemySpeedUpMultiplierBonus to 1 if there is at least one enemy alive
		 * Otherwise, make the hero faster because there is no eneymy alive
		 */
		private void UpdateNoEnemySpeedUpMultiplierBonus(IDictionary<int, Entity> entities) {
			// One living entity outside group "a" is enough to cancel the boost; reaching the end
			// of the loop means none was found.
			foreach (Entity entity in entities.Values) {
				if (entity.Group != "a" && entity.GetComponent<HealthComponent>().IsAlive()) {
					if (noEnemySpeedUpMultiplierBonus > 1) {
						TurnOffRunningTrail();
					}
					noEnemySpeedUpMultiplierBonus = 1;
					return;
				}
			}
			// The hero destination is read only on the switch from 1 to the boost; a missing
			// destination falls back to the origin.
			if (noEnemySpeedUpMultiplierBonus == 1) {
				MapData mapData = EntitySystem.BlackBoard.GetEntry<MapData>("MapData");
				heroDestination = mapData.heroDestination == null ? Vector3.zero : mapData.heroDestination.ToVector3();
			}
			noEnemySpeedUpMultiplierBonus = noEnemyBoostSpeed;
		}

		/// <summary>
		/// Runs per entity after its position sync. While boosted, trails are attached to group "a"
		/// entities that have a request and removed from entities without one, and the indicator
		/// follows the freshly moved game object.
		/// </summary>
		private void UpdateRunningTrailEffect(Entity e, MovementComponent move, CharacterMediatorComponent mediator) {
			if (noEnemySpeedUpMultiplierBonus > 1) {
				if (move.movingRequest != null) {
					if (!mediator.HaveRunningTrailEffect() && e.Group == "a") {
						mediator.AttachRunningTrail(Service.Get<EffectPathManager>().NoEnemySpeedUpEffect);
					}
				} else {
					if (mediator.HaveRunningTrailEffect()) {
						mediator.DetachRunningTrail();
					}
				}
				//directional arrows toward the hero destination
				if ((e.Tag == "l") && (Service.Get<GameModeData>().CurrentMode == GameMode.DUNGEON)) {
					move.directionIndcator.transform.position = mediator.GetGameObject().transform.position;
					// The arrow points from the entity's transform position to the cached
					// heroDestination.
					move.directionIndcator.transform.forward = heroDestination - e.GetComponent<TransformComponent>().absolutePos;
				}
			} else if (e.Tag == "l") {
				//turn off directional arrows on main hero
				move.directionIndcator = null;
			}
		}

		private void TurnOffRunningTrail() {
			// Covers every group "a" entity known to the group manager, not only those this system
			// processes.
			foreach (Entity entity in entityWorld.GroupManager.GetEntities("a")) {
				entity.GetComponent<CharacterMediatorComponent>().DetachRunningTrail();
			}
		}

		/// <summary>
		/// Drains the whole queue each frame. Each accepted request replaces the current one, so
		/// the last accepted request wins and later candidates are judged against it. Example:
		/// after a QUEST-level request is accepted, a lower-level one later in the queue is
		/// refused.
		/// </summary>
		private void ProcessMovingRequestQueue(MovementComponent move, CharacterStateMachineComponent csm, Entity e) {
			while (move.movingRequestQueue.Count > 0) {
				MovingRequest newRequest = move.movingRequestQueue.Dequeue();
				if (IsUsableMovingRequest(newRequest, move, csm, e)) {
					move.AddAccessLevel(newRequest.accessLevel);
					move.DeleteMovingRequest();
					move.movingRequest = newRequest;
				}
			}
		}

		private bool IsUsableMovingRequest(MovingRequest request, MovementComponent move, CharacterStateMachineComponent csm, Entity e) {
			if (move.movingRequest == null) {
				return true;
			}

			// A request with an equal or higher access level may replace the current one; a lower
			// one may not.
			if (request.accessLevel < move.movingRequest.accessLevel) {
				return false;
			}
			// A request that needs the moving state is refused only if the entity is not already
			// moving and the transition to movingState is illegal.
			if (request.requireMoveState && !(csm.CurrentState is MovingState) && !csm.IsLegalTransitionIgnoreCondition(csm.movingState)) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// Clears the preferred velocity along with the request so the agent does not keep drifting
		/// in the next simulator step.
		/// </summary>
		private void DeleteMovingRequest(Entity e, MovementComponent move, AgentComponent agent) {
			move.DeleteMovingRequest();
			agent.ClearPrefVelocity();
		}

		private void AdjustMovementToAvoidSuddenTeleport(Entity e, MovementComponent move, AgentComponent agent, TransformComponent trans, float squaredMovingDis) {
			// Allowed movement is twice the distance covered in one step at the faster of
			// movingSpeed and preferVelo, capped at 0.3 units (0.09 squared). Example: dt 0.02 and
			// speed 5 give 0.2, squared 0.04, so a step of 0.25 (squared 0.0625) exceeds it.
			float expectedMovingDis = entityWorld.SimTimeDelta * Mathf.Max(move.movingSpeed, move.movingRequest != null ? move.movingRequest.preferVelo : 0f) * 2;
			if (squaredMovingDis > Mathf.Min(expectedMovingDis * expectedMovingDis, 0.09f)) {
				float moveDis = move.movingRequest.preferVelo
						* noEnemySpeedUpMultiplierBonus
						* entityWorld.SimTimeDelta;
				// A second test uses the boosted preferred speed with a 1.5 margin on the squared
				// distance; only a step that exceeds both tests is put back beside the transform
				// position, offset by CalculateNewDirection.
				if (squaredMovingDis > moveDis * moveDis * 1.5f) {
					Vector2 pushbackDir = new Vector2(agent.agent.position_.x_ - trans.absolutePos.x, agent.agent.position_.y_ - trans.absolutePos.z);
					Vector2 newDir = CalculateNewDirection(pushbackDir, move.movingRequest.PreferDir, entityWorld.SimTimeDelta);
					agent.agent.position_.x_ = trans.absolutePos.x + newDir.x;
					agent.agent.position_.y_ = trans.absolutePos.z + newDir.y;
				}
			}
		}

		/// <summary>
		/// Takes the dominant axis of preferVel as vecPer and v2 perpendicular to it, shrinks
		/// preferVel to length dt, and returns n times v2. Example: preferVel (3,1) with dt 0.02
		/// gives about (0.0190, 0.0063); x dominates, so vecPer is (1,0) and v2 is (0,1), n = (0 -
		/// 0.0063)/(0 - 1) = 0.0063, and the result is (0, 0.0063).
		/// </summary>
		private Vector2 CalculateNewDirection(Vector2 pushbackDir, Vector2 preferVel, float dt ) {
			Vector2 vecPer;
			if (Mathf.Abs(preferVel.x) > Mathf.Abs(preferVel.y)) {
				vecPer = new Vector2(1, 0);
			} else {
				vecPer = new Vector2(0, 1);
			}

			Vector2 v2 = new Vector2(-vecPer.y, vecPer.x);

			preferVel = preferVel.normalized * dt;
			float n = (preferVel.x * v2.x - preferVel.y * vecPer.x) / (vecPer.y * v2.x - v2.y * vecPer.x);
			return n * v2;
		}
	}
}
