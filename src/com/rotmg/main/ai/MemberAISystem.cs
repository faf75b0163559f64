/*
 * Runs the AI of summoned team members that travel with the main character. Each ProcessEntities
 * call first gathers the cell positions of the leader and every live member into memberPost. It
 * then advances FollowLeaderFormation, and either moves followers into formation slots or turns
 * them toward the leader, before calling base.ProcessEntities. The per-entity Process updates the
 * member's lifetime display and attaches a returning effect once lifetime drops to the configured
 * lead time. Members without a target drop queued attacks and switch to following, while members
 * with a target leave the formation to attack or chase. Summoning places a member beside the
 * leader facing the nearest enemy; dying tears its parts down and deletes it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Artemis;
using Artemis.Manager;
using Artemis.System;
using Artemis.Attributes;
using drataTo.Utils.Core;
using rot.main.components;
using rot.utils;

namespace rot.main.ai
{
    public class MemberAISystem : AbstractAISystem
    {
        /// <summary>
        /// Stored by Process and read by ProcessEntities when advancing the formation, so the
        /// formation uses the most recently stored frame time rather than a value of its own.
        /// </summary>
        private float deltaTime;       

        /// <summary>
        /// Holds the IDs of members currently following. OnFollow adds them. They are removed when
        /// they gain a target in CheckTargetRange or leave the system in OnRemoved.
        /// </summary>
        private FollowLeaderFormation followLeaderFormation = new FollowLeaderFormation(1.1f);
        /// <summary>
        /// Rebuilt on every ProcessEntities call. NextCellCanMove treats every cell in this list as
        /// occupied when judging a follower's next step.
        /// </summary>
        private List<utils.CellPos> memberPost = new List<utils.CellPos>();
        /// <summary>
        /// Read once from the blackboard entry "MainCharacter" in the constructor and not refreshed
        /// afterward. OnFindTarget reads the same entry again separately.
        /// </summary>
        private Entity leader;

        /// <summary>
        /// Lifetime threshold at which the returning effect is attached, read from
        /// EffectPathManager in the constructor.
        /// </summary>
        private float returnMemberInAdvance;

        public MemberAISystem(bool subscribeSimTime, ICallback universalInputSystem, System.Type t)
            : base(subscribeSimTime, universalInputSystem, t)
        {
          leader = EntitySystem.BlackBoard.GetEntry<Entity>("MainCharacter");

          returnMemberInAdvance = Service.Get<EffectPathManager>().ReturnMemberEffectInAdvance;
        }

        public override void Process(Entity entity, float deltaTime)
        {
            this.deltaTime = deltaTime;

            MemberAIComponent memberAIComponent = entity.GetComponent<MemberAIComponent>();

            main.components.MemberDurationMediatorComponent memberDuration = entity.GetComponent<main.components.MemberDurationMediatorComponent>();
            // The duration display is updated from lifeTime on every call, before the returning
            // check below.
            memberDuration.UpdateDuration(memberAIComponent.lifeTime);

            // returningFlag makes this happen once. For example, with a threshold of 3, the effect
            // is attached on the first frame that lifeTime is 3 or less, and never again for that
            // member.
            if (memberAIComponent.lifeTime <= returnMemberInAdvance && !memberAIComponent.returningFlag)
            {
                memberAIComponent.returningFlag = true;

                memberAIComponent.AttachMemberReturningEffect(Service.Get<EffectPathManager>().ReturnMemberEffect
                        , entity.GetComponent<rot.main.components.CharacterMediatorComponent>().GetCharacterObject().transform);
            }

            onProcess(entity.Id, deltaTime, memberAIComponent);
        }

        protected override void OnFindTarget(int entityID)
        {
            Entity member = entityWorld.GetEntity(entityID);
            MemberAIComponent memberAI = member.GetComponent<MemberAIComponent>();
            Entity target = EntitySystem.BlackBoard.GetEntry<Entity>("MainCharacter");

            main.components.HealthComponent leaderHealth = null;

            if (target != null)
            {
                leaderHealth = target.GetComponent<main.components.HealthComponent>();
            }

            // The found ID is kept only if that entity exists and its HealthComponent reports it
            // alive. Otherwise the target is cleared to -1, so a dead or missing enemy is not
            // chased.
            int newTarget = FindTarget(entityID, memberAI);
            Entity findTarget = entityWorld.GetEntity(newTarget);
            if (findTarget != null && findTarget.GetComponent<main.components.HealthComponent>().IsAlive())
            {
                memberAI.Target = newTarget;
            }
            else
            {
                memberAI.Target = -1;
            }
            
        }

        protected override void DoAction(int entityID, float deltaTime, AbstractAIComponent AI)
        {
            MemberAIComponent ai = AI as MemberAIComponent;
            // Members in IDLE state get no action here; their movement comes from FollowFormation
            // in ProcessEntities. A pending useSkill flag takes priority over the target checks.
            if (ai.CurState != AIState.IDLE)
            {
                if (ai.useSkill)
                {
                    ChangeToSkillState(ai);
                }
                else
                {
                    CheckTargetRange(entityID);
                }
            }
        }

        protected override void ProcessEntities(IDictionary<int, Entity> entities)
        {
            memberPost.Clear();
            // The leader's cell goes in first, so NextCellCanMove also keeps followers from
            // stepping onto the leader.
            if (leader.GetComponent<TransformComponent>() != null)
            {
                memberPost.Add(leader.GetComponent<TransformComponent>().pos);
            }
            foreach (var e in entities)
            {
                // Members being deleted are skipped so their cells do not block the others.
                if (!e.Value.DeletingState)
                {
                    main.components.TransformComponent trans = e.Value.GetComponent<main.components.TransformComponent>();
                    memberPost.Add(trans.pos);
                }
            }

            followLeaderFormation.OnProcess(deltaTime);
            // When the formation allows movement, followers are steered into slots. Otherwise each
            // follower is only passed to Rotate to face the leader.
            if (followLeaderFormation.EnableMove())
            {
                FollowFormation();
            }
            else
            {
                for (int i = 0; i < followLeaderFormation.MemberCount(); ++i)
                {
                    Rotate(followLeaderFormation.GetMemberEntityID(i));
                }
            }

            // Runs after the formation step, so any per-entity processing by the base class sees
            // the states FollowFormation and Rotate just set.
            base.ProcessEntities(entities);
        }

        public override void OnRemoved(Entity entity)
        {
            base.OnRemoved(entity);
            // Base removal runs first, then the ID leaves the formation so FollowFormation no
            // longer looks up a removed entity.
            followLeaderFormation.RemoveMember(entity.Id);
        }

        private void CheckTargetRange(int entityID)
        {          
            Entity entity = entityWorld.GetEntity(entityID);

            // Sanity check
            if (entity == null)
                return;

            MemberAIComponent AI = entity.GetComponent<MemberAIComponent>();
            if (AI.Target == -1)
            {
                {
                    main.components.AttackComponent attack = entity.GetComponent<main.components.AttackComponent>();
                    main.components.CharacterStateMachineComponent state = entity.GetComponent<main.components.CharacterStateMachineComponent>();
                    attack.inputQueue.Clear();
                    // Queued attacks are always dropped here. The switch to following, with 0 as
                    // its second argument, happens only if the state machine could enter the
                    // attack state and the member is not already following.
                    if (state.IsLegalTransitionIgnoreCondition(state.attackState) && !AI.isFollow)
                    {
                        ChangeToFollowState(AI, 0);
                    }
                }
                
            }
            else
            {
                // Gaining a target takes the member out of the formation and clears isFollow. A
                // later loss of target can then switch it to follow again through the branch
                // above.
                followLeaderFormation.RemoveMember(entityID);
                AI.isFollow = false;

                Entity targetEntity = entityWorld.GetEntity(AI.Target);
                // Sanity check
                if (targetEntity == null)
                    return;

                main.components.TransformComponent targetTransformComponent = targetEntity.GetComponent<main.components.TransformComponent>();
                float distance = Distance(entityID, AI.Target);
                // Compares directly against atkRange: at or inside it the member attacks,
                // otherwise it steps toward the target's absolute position.
                if (distance <= AI.atkRange)
                {
                    ChangeToAttackState(AI);
                }
                else
                {
                    CheckNextCellAndMove(entityID, AI, targetTransformComponent.absolutePos);                    
                }
            }
        }

        protected override void OnSummon(int entityID)
        {
          Entity entity = entityWorld.GetEntity(entityID);
          MemberAIComponent AI = entity.GetComponent<MemberAIComponent>();

          // The AI is suspended first. SummonEffect later sets it idle after a short delay if the
          // member is still present.
          AI.Suspend();
          TransformComponent leaderTransformComponent = leader.GetComponent<TransformComponent>();
          // The default facing points behind the leader. It is replaced by the leader-to-enemy
          // direction when GetNearestEnemy finds one.
          Vector3 dirToEnemy = -leaderTransformComponent.forward;

          // Find Những con quái quanh nhân vật
          int monsterID = GetNearestEnemy();
          if (monsterID != -1)
          {
            TransformComponent monserTransformComponent = entityWorld.GetEntity(monsterID).GetComponent<TransformComponent>();
            dirToEnemy = (monserTransformComponent.absolutePos - leaderTransformComponent.absolutePos).normalized;
          }
          // Spawn effect
          Vector3 positionSpawn = leaderTransformComponent.absolutePos + leaderTransformComponent.forward * 2.0f;

          int[] angleRange = new int[] { -10, 10 };
          // Four candidates at radius 2 from the leader in the enemy's direction, turned 0, -10,
          // +20 and -20 degrees about the vertical axis, as traced in GetNearPoint.
          List<Vector3> pos = GetNearPoint(leaderTransformComponent.absolutePos, dirToEnemy, angleRange, 10, 2.0f, 4);

          List<Vector3> listPositionCanMove = ListPositionCanMove(pos);

          if (listPositionCanMove.Count > 0)
          {
            // Random.Range with int arguments excludes the upper bound, so the index always falls
            // inside the list.
            int randomRange = Random.Range(0, listPositionCanMove.Count);
            positionSpawn = listPositionCanMove[randomRange];
          }

          // The effect and the reveal run as a coroutine over later frames, while the navigation
          // agent is moved to the spawn point right away.
          RotCoroutiner.StartCoroutine(SummonEffect(entityID, positionSpawn, leaderTransformComponent));

          //Reset agent
          entity.GetComponent<main.components.AgentComponent>().SetAgentPos(positionSpawn);
        }

        private int GetNearestEnemy()
        {
          int enemyID = -1;
          // find target
          Artemis.Utils.Bag<Entity> enemies = entityWorld.GroupManager.GetEntities("e");
          // Searches the group "e" with the leader as the reference and a range of 1000000. The
          // method returns -1 when no target comes back.
          Entity target = Tools.GetAutoTargetForAI(leader, enemies, 1000000f);
          if (target != null)
          {
            enemyID = target.Id;
          }

          return enemyID;
        }

        protected override void OnFollow(int entityID, int targetID)
        {
            // A member joins only once. isFollow is set and the ID is added only when it is not
            // already in the formation, so repeated follow calls do not duplicate it.
            if (!followLeaderFormation.ContainsMember(entityID))
            {
                Entity entity = entityWorld.GetEntity(entityID);
                MemberAIComponent member = entity.GetComponent<MemberAIComponent>();
                member.isFollow = true;

                followLeaderFormation.AddMember(entityID);
            }
        }

        protected override void OnUseSkill(int entityID)
        {
            Entity entity = entityWorld.GetEntity(entityID);
            MemberAIComponent AI = entity.GetComponent<MemberAIComponent>();
            // Faces the leader's current target rather than a target of the member's own.
            SetForward(entityID, leader.GetComponent<LeaderAIComponent>().Target);
            // Cleared before the input is sent, so DoAction does not switch to the skill state
            // again for the same request.
            AI.useSkill = false;
            entity.GetComponent<main.components.AttackComponent>().autoTargetDirection = false;

            // Automatic aiming is off only for the duration of this callback and is turned back on
            // right after it.
            universalInputSystem.Callback(ActionType.INPUT_SKILL, new object[] { entity.Id, entity.Group, AI.teamSlot });

            entity.GetComponent<main.components.AttackComponent>().autoTargetDirection = true;
        }

        protected override float GetViewRange()
        {
            return 100000f;
        }

        protected override void OnDie(int entityID)
        {
            Entity entity = entityWorld.GetEntity(entityID);
            main.components.CharacterMediatorComponent characterMediatorComponent = entity.GetComponent<main.components.CharacterMediatorComponent>();
            main.components.HUDMediatorComponent HUD = entity.GetComponent<main.components.HUDMediatorComponent>();
            main.components.AgentComponent agent = entity.GetComponent<main.components.AgentComponent>();
            main.components.MemberDurationMediatorComponent memberDuration = entity.GetComponent<main.components.MemberDurationMediatorComponent>();
            // Reset old ActiveState
            main.components.AttackComponent attackComponent = entity.GetComponent<main.components.AttackComponent>();
            // Activity flags on skills and passives are reset before the teardown, and event
            // subscriptions removed. Then the aura and returning effect are detached, and the HUD,
            // duration display, agent and game object removed before the entity is deleted.
            for (int index = 0; index < attackComponent.activeSkillList.Count; index++)
            {
                attackComponent.activeSkillList[index].IsActive = false;
            }

            main.components.TheNewPassiveComponent theNewPassiveComponent = entity.GetComponent<main.components.TheNewPassiveComponent>();
            for (int index = 0; index < theNewPassiveComponent.activePassiveList.Count; index++)
            {
                theNewPassiveComponent.activePassiveList[index].IsActive = false;
            }

            Service.Get<EventManagerSystem>().UnsubscribeEvent(entity);            
            characterMediatorComponent.DetachCharacterAura();
            entity.GetComponent<MemberAIComponent>().DetachMemberReturningEffect();

            HUD.Remove();
            memberDuration.Remove();
            agent.DestroyAgent();
            characterMediatorComponent.DestroyGameObject();
            entity.Delete();

            // The unsummon signal goes out last, carrying the ID captured before deletion.
            Service.Get<rot.main.datamanager.SignalManager>().onUnsummonSignal.Dispatch(entityID);
        }

        private void FollowFormation()
        {
            // Each moving follower claims the nearest remaining slot, and that slot is removed
            // from the list so two followers never share one. Members are handled in formation
            // order, so earlier members choose first.
            List<Vector3> formation = followLeaderFormation.CreateFormation();

            for (int i = 0; i < followLeaderFormation.MemberCount(); ++i)
            {
                int memberID = followLeaderFormation.GetMemberEntityID(i);
                Entity entity = entityWorld.GetEntity(memberID);
                main.components.TransformComponent trans = entity.GetComponent<main.components.TransformComponent>();
                MemberAIComponent AI = entity.GetComponent<MemberAIComponent>();
                // Idle followers keep their place and do not use up a slot.
                if (AI.CurState != AIState.IDLE)
                {
                    Vector3 position = followLeaderFormation.FindNearestFormationPosition(trans.absolutePos, formation);
                    formation.Remove(position);
                    main.components.MovementComponent movement = entity.GetComponent<main.components.MovementComponent>();

                    bool needStop = false;
                    // IsValidatePoint can rewrite position through ref, so the checks after it use
                    // the adjusted point.
                    bool isInValidatePoint = IsValidatePoint(memberID, ref position);
                    bool isSamePoint = Utils.IsSamePoint(trans.absolutePos, position, 0.2f);
                    bool isStuck = AI.entityStuck.IsStuck(trans.absolutePos, position);
                    bool nextCellCanMove = NextCellCanMove(trans.absolutePos, position);
                    // Movement needs all of the following: an accepted point, being more than 0.2
                    // from it, a next cell that can be entered, and no stuck state detected. Any
                    // failure stops the member.
                    if (isInValidatePoint && !Utils.IsSamePoint(trans.absolutePos, position, 0.2f) && nextCellCanMove && !isSamePoint && !isStuck)
                    { 
                        CheckNextCellAndMove(memberID, AI, position);
                    }
                    else
                    {
                        needStop = true;
                    }

                    if (needStop)
                    {
                        // When stopping while the leader is idle, the member takes the leader's
                        // facing. Input is then blocked for 0.35, the moving request removed and
                        // the AI set idle.
                        if (leader.GetComponent<main.components.CharacterStateMachineComponent>().CurrentState is characterstate.state.IdleState)
                        {
                            entity.GetComponent<main.components.MovementComponent>().SetRotateTo(leader.GetComponent<TransformComponent>().forward, false, AccessLevel.AIAccess);
                        }
                        BlockInputComponent blockInput = entity.GetComponent<BlockInputComponent>();
                        blockInput.ForceBlockInput(0.35f, false);

                        movement.DeleteMovingRequest();
                        ChangeToIdleState(AI);
                    }
                }
            }
        }

        /// <summary>
        /// Spawns the summon effect and plays the summon sound, then after 0.1 seconds reveals the
        /// member. The member is placed at the spawn point facing the leader's direction and set
        /// idle.
        /// </summary>
        private System.Collections.IEnumerator SummonEffect(int entityID, Vector3 positionSpawn, TransformComponent trans)
        {
          Entity member = entityWorld.GetEntity(entityID);
          datamanager.MapData mapdata = EntitySystem.BlackBoard.GetEntry<datamanager.MapData>("MapData");
          Vector3 offset = new Vector3(mapdata.offsetX, 0, mapdata.offsetZ);
          // The effect and view positions are in map-local coordinates. For example, spawn (12, 0,
          // 7) with offset (2, 0, 3) gives (10, 0, 4).
          Vector3 effectPost = new Vector3(positionSpawn.x - offset.x, 0, positionSpawn.z - offset.z);
          GameObject summonEffect = ObjectPool.SpawnEffect(Service.Get<EffectPathManager>().SummonMemberEffect , effectPost);
          SoundManager.Get().PlaySfx(UISfx.SUMMON_MEMBER, false, true);

          yield return new WaitForSeconds(0.1f);
          // The member may have been deleted or lost its TransformComponent during the wait, and
          // in that case it stays hidden.
          if (!member.DeletingState && member.GetComponent<TransformComponent>() != null)
          {
              member.IsEnabled = true;

              member.GetComponent<TransformComponent>().UpdatePosition(positionSpawn, trans.forward);
              member.GetComponent<main.components.CharacterMediatorComponent>().SetMovingTo(effectPost);
              member.GetComponent<main.components.CharacterMediatorComponent>().SetRotation(trans.forward);
              member.GetComponent<main.components.CharacterMediatorComponent>().GetGameObject().SetActive(true);
              MemberAIComponent AI = member.GetComponent<MemberAIComponent>();

              ChangeToIdleState(AI);
          }
        }

        private List<Vector3> ListPositionCanMove(List<Vector3> totalPositionSpawn)
        {
          List<Vector3> listPositionCanMove = new List<Vector3>();
          // Keeps, in their original order, the candidates whose cell passes CellCanSpawn. The
          // result may be empty.
          for (int index = 0; index < totalPositionSpawn.Count; index++)
          {
            Vector3 cell = totalPositionSpawn[index];
            if (CellCanSpawn(cell))
            {
              listPositionCanMove.Add(cell);
            }
          }

          return listPositionCanMove;
        }

        /// <summary>
        /// Builds numberPoint points at distance radius from position by turning the normalized
        /// forward about the vertical axis. Point i uses angleAxis times (i/2 + 1), positive for
        /// even i and negative for odd i, except that point 0 uses 0. With angleAxis 10 and four
        /// points this gives 0, -10, +20 and -20 degrees. The result is empty when angleRange has
        /// fewer than two entries or numberPoint is below 1.
        /// </summary>
        protected List<Vector3> GetNearPoint(Vector3 position, Vector3 forward, int[] angleRange, int angleAxis, float radius, int numberPoint = 1)
        {
          List<Vector3> result = new List<Vector3>();
          Vector3 dir = new Vector3(forward.x, forward.y, forward.z).normalized;
          Vector3 defaultMovePoint = dir * radius;

          if (angleRange.Length >= 2 && numberPoint >= 1)
          {
            for (int index = 0; index < numberPoint; index++)
            {
              int indexAngle = index % 2 == 0 ? 1 : -1;
              int countValue = index / 2;
              float angle = angleAxis * (countValue + 1) * indexAngle;
              if (index == 0) angle = 0;

              Vector3 dirToTarget = Quaternion.AngleAxis(angle, Vector3.up) * defaultMovePoint;

              result.Add(dirToTarget + position);
            }
          }

          return result;
        }

        private bool CellCanSpawn(Vector3 postion)
        {
          bool canSpawn = false;

          datamanager.MapData mapData = EntitySystem.BlackBoard.GetEntry<datamanager.MapData>("MapData");
          utils.CellPos cellPosNew = new utils.CellPos(postion);
          // A cell qualifies when it lies inside the map, excluding the last row and last column,
          // and its type is NONE. For example, with lengthX 20 the X value must be between 0 and
          // 18.
          if (cellPosNew.X >= 0 && cellPosNew.Z >= 0
              && cellPosNew.X < mapData.lengthX - 1
              && cellPosNew.Z < mapData.lengthZ - 1
              && mapData.GetTypeByCell(cellPosNew) == utils.MapCellType.NONE)
            canSpawn = true;

          return canSpawn;
        }

        private bool NextCellCanMove(Vector3 curPOs, Vector3 targetPoint)
        {
            bool canMove = true;
            utils.CellPos cell = Tools.Vector3ToCellPos(curPOs);
            utils.CellPos nextCell = Tools.Vector3ToCellPos(targetPoint);
            main.datamanager.MapData mapData = EntitySystem.BlackBoard.GetEntry<main.datamanager.MapData>("MapData");
            // A next cell counts as blocked when it is outside the bounds, an obstacle, or listed
            // in memberPost.
            if (nextCell.X < 0 || nextCell.X > mapData.lengthX || nextCell.Z < 0 || nextCell.Z > mapData.lengthZ
                || mapData.IsObstacle(nextCell.X, nextCell.Z) || memberPost.Contains(nextCell))
            {
                // A blocked cell only forbids the move when it is within 4 cells of the current
                // cell on both axes. For example, from (5,5) a blocked (8,9) fails, while a
                // blocked (10,5) is allowed.
                if (System.Math.Abs(cell.X - nextCell.X) <= 4 && System.Math.Abs(cell.Z - nextCell.Z) <= 4)
                {
                    canMove = false;
                }
                else
                {
                    canMove = true;
                }
            }

            return canMove;
        }

        private void Rotate(int entityID)
        {
            Entity entity = entityWorld.GetEntity(entityID);
            MemberAIComponent AI = entity.GetComponent<MemberAIComponent>();
            main.components.TransformComponent trans = entity.GetComponent<main.components.TransformComponent>();
            main.components.CharacterStateMachineComponent state = entity.GetComponent<main.components.CharacterStateMachineComponent>();

            // The member is set idle and turned toward the leader's position only when its state
            // machine could legally enter the moving state.
            if (state.IsLegalTransitionIgnoreCondition(state.movingState))
            {
                ChangeToIdleState(AI);
                if (leader != null)
                {
                    TransformComponent leaderTrans = leader.GetComponent<TransformComponent>();
                    main.components.CharacterMediatorComponent characterMediator = entity.GetComponent<main.components.CharacterMediatorComponent>();

                    Vector3 newForward = (leaderTrans.absolutePos - trans.absolutePos).normalized;

                    entity.GetComponent<main.components.MovementComponent>().SetRotateTo(newForward, false, AccessLevel.AIAccess);
                }
            }
        }

        private bool IsValidatePoint(int entityID, ref Vector3 targetPos)
        {
            Entity entity = entityWorld.GetEntity(entityID);
            main.components.CharacterStateMachineComponent leaderState = leader.GetComponent<main.components.CharacterStateMachineComponent>();
            main.components.TransformComponent member = entity.GetComponent<main.components.TransformComponent>();
            main.components.TransformComponent leaderTrans = leader.GetComponent<TransformComponent>();

            Vector3 dirToMember = (member.absolutePos - leaderTrans.absolutePos).normalized;
            float leaderMemberAngle = Vector3.Angle(dirToMember, leaderTrans.forward);
            float sqrLeaderMemberDistance = (leaderTrans.absolutePos - member.absolutePos).sqrMagnitude;

            // Adjusts anything only while the leader is in MovingState; otherwise every point is
            // accepted unchanged.
            if (leaderState.CurrentState is characterstate.state.MovingState)
            {
                if (leaderMemberAngle <= 90.0f)
                {
                    // Applies to a member within 90 degrees of the leader's facing and closer than
                    // 2 units, the square root of 4. Such a member has input blocked and the point
                    // rejected.
                    if (sqrLeaderMemberDistance < 4 * 1)  // Khoang cach < 4 k duoc di chuyen
                    {
                        BlockInputComponent blockInput = entity.GetComponent<BlockInputComponent>();
                        blockInput.ForceBlockInput(0.35f, true);
                        return false;
                    }
                }
                else
                {
                    // Applies to a member at more than 90 degrees and closer than 3 units. If the
                    // target lies at a wider angle from the leader's facing than the member does,
                    // the target becomes one unit along that facing from the member.
                    if (sqrLeaderMemberDistance < 9 * 1)    // Khoang cach < 9 duoc tien 1 o
                    {
                        Vector3 dirToTarget = (targetPos - leaderTrans.absolutePos).normalized;
                        float leaderTargetAngle = Vector3.Angle(dirToTarget, leaderTrans.forward);
                        if (leaderTargetAngle > leaderMemberAngle)
                        {
                            targetPos = member.absolutePos + leaderTrans.forward;
                        }
                    }
                }
            }

            return true;
        }      
    }
}
