/*
 * Controls the leader's AI. Each Process call advances the LeaderAIComponent's skill timer before
 * handing the component to the base onProcess. A target is kept while it stays in attack range and
 * picked again otherwise. With a target the leader uses a skill or attacks when in range and
 * chases when not. With no target it turns automatic aiming back on, drops queued input that is
 * not an active skill, and walks its path points until FindNextTargetPoint reports the path
 * finished. OnAdded installs a callback that stops movement when the AI is switched off.
 */
using Artemis;
using Artemis.Attributes;
using Artemis.Manager;
using Artemis.System;
using UnityEngine;
using rot.utils;

namespace rot.main.ai
{
    public class LeaderAISystem : AbstractAISystem
    {
        private const int SIZE_VIEW = 36;
        /// <summary>
        /// Written through ref by FindNextTargetPoint in DoAction. Because it is a field, it is
        /// shared by every entity this system processes and only means something right after that
        /// call.
        /// </summary>
        private bool isFinish;

        public LeaderAISystem(bool subscribeSimTime, ICallback universalInputSystem, System.Type t)
            : base(subscribeSimTime, universalInputSystem, t)
        {
        }

        public override void Process(Entity entity, float deltaTime)
        {
            LeaderAIComponent leaderAIComponent = entity.GetComponent<LeaderAIComponent>();

            leaderAIComponent.SkillTimeCalculation(deltaTime);

            onProcess(entity.Id, deltaTime, leaderAIComponent);
        }

        public override void OnAdded(Entity entity)
        {
            LeaderAIComponent AI = entity.GetComponent<LeaderAIComponent>();

            // The delegate is stored as the component's OnChange. When it runs while IsEnable is
            // false, it clears the agent's preferred velocity and removes any moving request that
            // has a goal, so the leader stops where it is. When it runs while the AI is enabled,
            // it does nothing.
            AI.OnChange = new EventDelegate(delegate()
            {
                if (!AI.IsEnable)
                {
                    main.components.MovementComponent movement = entity.GetComponent<main.components.MovementComponent>();
                    main.components.CharacterStateMachineComponent state = entity.GetComponent<main.components.CharacterStateMachineComponent>();
                    main.components.AgentComponent agent = entity.GetComponent<main.components.AgentComponent>();

                    agent.ClearPrefVelocity();

                    // The request is deleted only when one exists and still has a goal.
                    if (movement.movingRequest != null && movement.movingRequest.HasGoal)
                    {
                        movement.DeleteMovingRequest();
                    }
                }
            });
        }

        /// <summary>
        /// Returns true when this system is enabled and either no entity carries the tag "l" or
        /// that entity's LeaderAIComponent is enabled. A missing tagged entity counts as enabled.
        /// </summary>
        public bool IsEnableLeaderAI()
        {
            Entity leaderEntity = entityWorld.TagManager.GetEntity("l");
            return IsEnabled && (leaderEntity == null || leaderEntity.GetComponent<LeaderAIComponent>().IsEnable);
        }

        protected override void OnFindTarget(int entityID)
        {
            Entity entity = entityWorld.GetEntity(entityID);
            LeaderAIComponent AI = entity.GetComponent<LeaderAIComponent>();

            // FindTarget runs first only when there is no target. It runs again when the kept
            // target is outside attack range, so one call can search twice. A target within range
            // is kept as it is.
            if (AI.Target == -1)
            {
                AI.Target = FindTarget(entityID, AI);
            }
            if (AI.Target != -1)
            {
                main.components.AttackComponent attack = entity.GetComponent<main.components.AttackComponent>();
                attack.autoTargetDirection = false;
                float distance = Distance(entityID, AI.Target);
                if (!AI.IsInAtkRange(distance))
                {
                    AI.Target = FindTarget(entityID, AI);
                }
            }
        }

        protected override void DoAction(int entityID, float deltaTime, AbstractAIComponent AI)
        {
            LeaderAIComponent leaderAI = AI as LeaderAIComponent;
            if (leaderAI.Target != -1)
            {
                CheckCanAttack(entityID);
            }
            else
            {
                Entity entity = entityWorld.GetEntity(entityID);
                main.components.AttackComponent attackComponent = entity.GetComponent<main.components.AttackComponent>();
                attackComponent.autoTargetDirection = true;

                // Only the front entry is checked. If its key is not flagged in
                // Tools.isActiveSkillInputID, the whole queue is cleared. If it is flagged, the
                // queue, including any later entries, stays while the leader has no target.
                if (attackComponent.inputQueue.Count > 0)
                {
                    if (utils.Tools.isActiveSkillInputID[attackComponent.inputQueue.Peek().Key] == false)
                    {
                        attackComponent.inputQueue.Clear();
                    }
                }

                // isFinish comes back through ref. While it is false the leader keeps moving
                // toward the next path point; once it is true the leader goes idle.
                leaderAI.nextTargetPoint = leaderAI.FindNextTargetPoint(ref isFinish, entity.GetComponent<main.components.TransformComponent>().absolutePos);

                if (!isFinish)
                {
                    ChangeToMovePathState(leaderAI, leaderAI.nextTargetPoint);
                }
                else
                {
                    ChangeToIdleState(leaderAI);
                }
            }
        }

        protected override void OnAIDisable(int entityID)
        {
            Entity entity = entityWorld.GetEntity(entityID);
            main.components.AttackComponent attack = entity.GetComponent<main.components.AttackComponent>();
            // Hands attack aiming back to automatic direction when the AI is switched off, undoing
            // the false set in OnFindTarget.
            attack.autoTargetDirection = true;
        }

        protected override void OnUseSkill(int entityID)
        {
            Entity entity = entityWorld.GetEntity(entityID);
            LeaderAIComponent leaderAI = entity.GetComponent<LeaderAIComponent>();
            SetForward(entityID, leaderAI.Target);
            // curSkillId picks the input. 0 sends INPUT_SKILL with the entity's group and slot 0.
            // Values 1 to 4 become consecutive action types sent through Attack. 5 sends
            // INPUT_MEMBER_HIRED. Any other value sends nothing, although the entity has already
            // been turned toward its target.
            switch (leaderAI.curSkillId)
            {
                case 0:
                    {
                        main.components.CharacterStateMachineComponent state = entity.GetComponent<main.components.CharacterStateMachineComponent>();

                        universalInputSystem.Callback(ActionType.INPUT_SKILL, new object[] { entityID, entity.Group, 0 });
                        break;
                    }
                case 1:
                case 2:
                case 3:
                case 4:
                    int addNumber = 29;
                    // Maps skill IDs 1 to 4 onto action values 29 to 32. For example, curSkillId 3
                    // gives (ActionType)(29 + 3 - 1), which is 31.
                    ActionType actionInputType = (ActionType)(addNumber + leaderAI.curSkillId - 1);
                    Attack(entityID, actionInputType);
                    break;
                case 5:
                    universalInputSystem.Callback(ActionType.INPUT_MEMBER_HIRED, new object[] { entityID, entity.Group, 0 });
                    break;
            }
        }

        protected override float GetViewRange()
        {
            // A fixed range of 100000, unlike the arena system's configured PvP range.
            return 100000f;
        }

        private void Attack(int entityID, ActionType type)
        {
            Entity entity = entityWorld.GetEntity(entityID);
            main.components.CharacterStateMachineComponent state = entity.GetComponent<main.components.CharacterStateMachineComponent>();

            // The payload holds only the entity ID, unlike the skill and hire inputs, which also
            // carry the group and a slot.
            universalInputSystem.Callback(type, new object[] { entityID });
        }

        private void CheckCanAttack(int entityID)
        {
            Entity entity = entityWorld.GetEntity(entityID);
            if (entity == null)
                return;

            LeaderAIComponent AI = entity.GetComponent<LeaderAIComponent>();
            main.components.TransformComponent transform = entity.GetComponent<main.components.TransformComponent>();

            float distance = Distance(entityID, AI.Target);
            // Unlike the arena system, a skill is only considered inside attack range, and
            // UseSkill is called only then. When UseSkill returns false the leader falls back to a
            // basic attack.
            if (AI.IsInAtkRange(distance))
            {
                if (AI.UseSkill())
                {
                    ChangeToSkillState(AI);
                }
                else
                {
                    ChangeToAttackState(AI);
                }
            }
            else
            {
                // Out of range: the leader heads for the target's current absolute position. If
                // the target has vanished, this tick ends without a state change.
                Entity targetEntity = entityWorld.GetEntity(AI.Target);
                if (targetEntity == null)
                    return;

                main.components.TransformComponent targetTransformComponent = targetEntity.GetComponent<main.components.TransformComponent>();

                AI.nextTargetPoint = targetTransformComponent.absolutePos;
                CheckNextCellAndMove(entityID, AI, AI.nextTargetPoint);
            }
        }
    }
}
