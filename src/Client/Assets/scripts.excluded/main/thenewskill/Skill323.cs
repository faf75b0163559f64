/*
 * Dashes the caster toward the nearby interesting target with the highest original attack power,
 * then builds a ring wall around the landing spot. Events run in order: move, spawn the wall
 * effect, add stationary RVO agents plus raised map cells along the ring, remove them while
 * sinking the effect, and end. cleanedAgentAndObstacle makes the cleanup run once, and OnExit runs
 * it if event 3 never fired. Map cell heights are shared with the rest of the game, so every
 * raised cell is recorded in tempObstacleList to be lowered again.
 */
using System.Collections.Generic;
using UnityEngine;
using Artemis;
using Artemis.Utils;
using RVO;
using nFury.Utils.Core;
using rot.utils;
using rot.effectEditor;
using rot.main.components;
using rot.main.datamanager;
using rot.main.systems;
using rot.main.skill;

namespace rot.main.thenewskill
{
	public class Skill323 : TheNewActiveSkillRoutine {
		private float groundDepth = 3f;
		public float wallThickness = 0.6f;
		public int numOfWallBrick = 20;

		public Skill323 (Entity self, EntityAbilities abilities, SkillEffectData3 skillEffectData, PassiveSkillCreator passiveSkill) : base(self, abilities, skillEffectData, passiveSkill) {
			effectPath = SetEffect (1);
			// Action block 2's moveDistance is overwritten in CallbackMove, and its frame span
			// sets the push duration.
			moveBlock = skillEffectData.actionBlocks[2];
			SetEffect (2);

			AddCallbackEvent(0, CallbackMove);
			AddCallbackEvent(1, CallbackCreateWall); // spawn effect
			AddCallbackEvent(2, CallbackCreateAgentForWall);
			AddCallbackEvent(3, CallbackRemoveAgentAndShrinkWall);
			AddCallbackEvent(4, CallbackEndSkill);

			mapData = Artemis.System.EntitySystem.BlackBoard.GetEntry<MapData>("MapData");
		}
		
		[Skill("wall radius")]
		public float wallRadius {
			get;
			set;
		}
		
		[Skill("wall shrink speed")]
		public float wallShrinkSpeed {
			get;
			set;
		}
		
		[Skill("auto target range")]
		public float autoTargetRange {
			get;
			set;
		}

		ActionBlock moveBlock;

		MapData mapData;

		List<CellPos> wallPointCellPos = new List<CellPos>();
		List<Pair<int, int>> tempObstacleList = new List<Pair<int, int>>();

		public void CallbackMove() {
			Vector3 customAutoTargetPos = GetCustomAutoTargetPos ();
			Vector3 customAutoTargetDir = (customAutoTargetPos - selfTransform.absolutePos).normalized;

			// The dash covers the full straight-line distance to the chosen point, for example 4
			// units for a target 4 units away.
			moveBlock.moveDistance = Tools.Sqrt (Tools.SquareDistance (customAutoTargetPos - selfTransform.absolutePos));
			self.GetComponent<MovementComponent>().AddMovingRequest(MovingRequestPool.Instance.GetPushRequest(
				AccessLevel.AdvanceAccess, 
				MovingRequest.AccessTypeMoving, 
				new UnityEngine.Vector2 (customAutoTargetDir.x, customAutoTargetDir.z), 
				moveBlock.moveDistance, 
				(moveBlock.endFrame - moveBlock.startFrame) / fps, 0));
		}

		public void CallbackCreateWall () {
			effect = ObjectPool.SpawnEffect (effectPath);
			effect.transform.position = selfTransform.absolutePosWorldView;
		}

		public void CallbackCreateAgentForWall () {
			// The angle between neighbouring bricks: with 20 bricks, 18 degrees.
			float angle = 360.0f / numOfWallBrick;
			Vector3 originalDir = selfTransform.forward;
			
			agents = new List<RVO.Agent>();
			for (int i = 0; i < numOfWallBrick; ++i) {
				// Each point is taken before the direction is rotated, so the first brick sits
				// straight in front of the caster.
				Vector3 point = selfTransform.absolutePos + originalDir * wallRadius;
				originalDir = Tools.RotateAroundY(originalDir, angle);
				
				wallPointCellPos.Add(new CellPos(point));
				// add agents_
				int CiD = AgentPool2.Instance.GetAgent(point.x, point.z, groundDepth);
				
				// Zero maximum speed and time horizon keep each brick agent in place as a blocker
				// of wallThickness radius.
				RVO.Agent agent = RVO.Simulator.Instance.agents_[CiD];
				agent.radius_ = wallThickness;
				agent.timeHorizon_ = 0;
				agent.neighborDist_ = 1.0f;
				agent.maxSpeed_ = 0;
				
				agents.Add(agent);
			}
			
			for (int i = 0; i < wallPointCellPos.Count - 1; ++i) {
				CreateTemporaryObstacles(wallPointCellPos[i], wallPointCellPos[i + 1]);
			}
			
			// Joins the last point back to the first to close the ring.
			CreateTemporaryObstacles(wallPointCellPos[wallPointCellPos.Count - 1], wallPointCellPos[0]);
		}
		
		/// <summary>
		/// Marks cells along an L-shaped path: first along X at the start row, then along Z at the
		/// end column, excluding the end cell. For start (2,5) and end (4,7) it marks (2,5), (3,5),
		/// (4,5) and (4,6); the next segment starts at (4,7).
		/// </summary>
		public void CreateTemporaryObstacles(CellPos start, CellPos end) {
			int x, z;
			
			int incX;
			if (start.X < end.X) {
				incX = 1;
			} else {
				incX = -1;
			}
			
			int incZ;
			if (start.Z < end.Z) {
				incZ = 1;
			} else {
				incZ = -1;
			}
			
			x = start.X;
			z = start.Z;
			while (x != end.X) {
				CreateTemporaryObstacle(x, z);
				x += incX;
			}
			
			while (z != end.Z) {
				CreateTemporaryObstacle(x, z);
				z += incZ;
			}
		}
		
		public void CreateTemporaryObstacle(int x, int z) {
			// Cells outside the map are skipped.
			if (x < 0 || x >= mapData.lengthX || z < 0 || z >= mapData.lengthZ)
				return;
			
			// Only flat cells are raised and recorded. A cell already raised, including by an
			// earlier segment of this wall, is not raised twice, and the undo subtracts exactly
			// what was added.
			if (mapData.mapBoard[x, z].Height < 0.01f) {
				mapData.mapBoard[x, z].AddCellHeight(1f);
				tempObstacleList.Add(new Pair<int, int>(x, z));
			}
		}

		public void CallbackRemoveAgentAndShrinkWall () {
			// Guarded because both event 3 and OnExit can call this.
			if (cleanedAgentAndObstacle) return;

			cleanedAgentAndObstacle = true;
			if (agents != null) {
				for (int i = 0; i < numOfWallBrick; ++i) {
					AgentPool2.Instance.sim.agents_.Remove (agents[i]);
				}
			}
			AgentPool2.Instance.sim.isResetWorker = true;
			// Starts sinking the wall effect in OnUpdate until CallbackEndSkill stops it.
			removingWall = true;
			
			for (int i = 0; i < tempObstacleList.Count; ++i) {
				mapData.mapBoard[tempObstacleList[i].Key, tempObstacleList[i].Value].AddCellHeight(-1f);
			}
		}

		public void CallbackEndSkill() {
			IsActive = false;
			removingWall = false;
		}

		private List<RVO.Agent> agents;

		string effectPath;

		GameObject effect;

		bool removingWall = false;

		bool cleanedAgentAndObstacle = false;

		public Vector3 GetCustomAutoTargetPos() {
			Bag<Entity> targets = InterestingTargets;

			// Uses the squared range, so it compares directly with SquareDistance and needs no
			// square root.
			float distance = autoTargetRange * autoTargetRange;

			// Starting at -1 lets any target with non-negative attack power win. The strict >
			// keeps the earliest target on ties.
			float highestAttackPower = -1;
			Vector3 resultPos = Vector3.zero;

			for (int i = 0; i < targets.Count; ++i) {
				if (Tools.IsValidEntity<TransformComponent> (targets [i])) {
					TransformComponent targetTrans = targets [i].GetComponent<TransformComponent> ();
					AttackComponent attackComponent = targets [i].GetComponent<AttackComponent> ();

					if (Tools.SquareDistance (targetTrans.absolutePos, selfTransform.absolutePos) < distance &&
					    attackComponent.originalAttackPower > highestAttackPower) {
						highestAttackPower = attackComponent.originalAttackPower;
						resultPos = targetTrans.absolutePos;
					}
				}
			}

			// No target in range: aims 5 units straight ahead.
			if (highestAttackPower < 0) {
				return selfTransform.absolutePos + selfTransform.forward * 5.0f;
			}

			return resultPos;
		}

		public override void OnUpdate(float dt)
		{
			base.OnUpdate(dt);

			if (removingWall) {
				effect.transform.position += Vector3.down * wallShrinkSpeed * dt;
			}
		}

		public override void OnExit() {
			if (!cleanedAgentAndObstacle) {
				CallbackRemoveAgentAndShrinkWall ();
			}

			// Returns the wall effect to the pool after the cleanup.
			ObjectPool.Recycle (effect);

			base.OnExit();
		}
	}
}
