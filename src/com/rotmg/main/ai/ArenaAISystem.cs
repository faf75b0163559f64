/*
 * Runs the AI for arena combatants. Each Process call reads the entity's ArenaAIComponent and
 * passes it to the base onProcess. This class fills in AbstractAISystem's hooks for finding a
 * target, acting, using a skill and setting the view range. With a target, DoAction turns off
 * automatic attack aiming and chooses a skill, a basic attack or a chase based on distance.
 * Without a target, it empties the attack input queue and goes idle. Using a skill faces the
 * target, then sends INPUT_SKILL with the component's group and index through the universal input
 * callback.
 */
using UnityEngine;
using rot.utils;

namespace rot.main.ai
{
    public class ArenaAISystem : AbstractAISystem
    {
        private const int SIZE_VIEW = 100;

        public ArenaAISystem(bool subscribeSimTime, ICallback universalInputSystem, System.Type t)
            : base(subscribeSimTime, universalInputSystem, t)
        {
        }

        public override void Process(Artemis.Entity entity, float deltaTime)
        {
            ArenaAIComponent arenaAIComponent = entity.GetComponent<ArenaAIComponent>();
            onProcess(entity.Id, deltaTime, arenaAIComponent);
        }        

        /// <summary>
        /// Turns off automatic attack aiming when the entity joins the system, so the attack
        /// direction is not chosen automatically while this AI controls it. Every entity added here
        /// is expected to carry an AttackComponent.
        /// </summary>
        public override void OnAdded(Artemis.Entity entity)
        {
            main.components.AttackComponent attack = entity.GetComponent<main.components.AttackComponent>();
            attack.autoTargetDirection = false;
        }

        /// <summary>
        /// Replaces the current target on every call instead of keeping it. DoAction treats a
        /// result of -1 as having no target.
        /// </summary>
        protected override void OnFindTarget(int entityID)
        {
            Artemis.Entity entity = entityWorld.GetEntity(entityID);
            ArenaAIComponent AI = entity.GetComponent<ArenaAIComponent>();
            AI.Target = FindTarget(entityID, AI);
        }

        protected override void DoAction(int entityID, float deltaTime, AbstractAIComponent AI)
        {
            ArenaAIComponent arenaAI = AI as ArenaAIComponent;
            Artemis.Entity entity = entityWorld.GetEntity(entityID);            
            if (arenaAI.Target != -1)
            {
                main.components.AttackComponent attack = entity.GetComponent<main.components.AttackComponent>();
                // Set again on every action tick, not only in OnAdded, so any other code that
                // turned it back on is overridden while a target exists.
                attack.autoTargetDirection = false;
                CheckCanAttack(entityID);
            }
            else
            {                
                main.components.AttackComponent attack = entity.GetComponent<main.components.AttackComponent>();
                // Dropping queued attack inputs keeps nothing left over from firing after the
                // target is gone.
                attack.inputQueue.Clear();
                ChangeToIdleState(arenaAI);
            }
        }

        protected override void OnUseSkill(int entityID)
        {
            Artemis.Entity entity = entityWorld.GetEntity(entityID);
            ArenaAIComponent arenaAI = entity.GetComponent<ArenaAIComponent>();
            SetForward(entityID, arenaAI.Target);
            universalInputSystem.Callback(ActionType.INPUT_SKILL, new object[] { entityID, arenaAI.group, arenaAI.index });
        }

        protected override float GetViewRange()
        {
            // The range comes from the shared PvP auto-target setting.
            return AutoTargetController.Instance.PvPSquareAutoTargetRange;
        }

        /// <summary>
        /// Order matters here. The skill is tried first, and because &amp;&amp; short-circuits,
        /// UseSkill is only called when the target is within skill range. Otherwise the entity
        /// attacks if in attack range, or else chases.
        /// </summary>
        private void CheckCanAttack(int entityID)
        {
            Artemis.Entity entity = entityWorld.GetEntity(entityID);
            if (entity == null)
                return;

            ArenaAIComponent AI = entity.GetComponent<ArenaAIComponent>();

            float distance = Distance(entityID, AI.Target);

            if (entity.Group == "a")
            { 
                rot.main.components.CharacterMediatorComponent characterMediatorComponent = entity.GetComponent<main.components.CharacterMediatorComponent>();
            }

            //Check skill
            if (AI.IsInSkillRange(distance) && AI.UseSkill())
            {
                ChangeToSkillState(AI);
                return;
            }

            //Check attack 
            if (AI.IsInAtkRange(distance))
            {
                ChangeToAttackState(AI);
            }
            else
            {
                // Chasing: the target's current absolute position becomes nextTargetPoint and
                // CheckNextCellAndMove takes the step. If the target no longer exists, the state
                // is left unchanged this tick.
                Artemis.Entity targetEntity = entityWorld.GetEntity(AI.Target);

                if (targetEntity == null)
                    return;

                main.components.TransformComponent targetTransformComponent = targetEntity.GetComponent<main.components.TransformComponent>();

                AI.nextTargetPoint = targetTransformComponent.absolutePos;
                CheckNextCellAndMove(entityID, AI, AI.nextTargetPoint);
            }
        }
    }
}
