using Artemis;
using rot.main.components;
using rot.main.systems;
using rot.utils;

namespace rot.main.ai
{
	// Runs the dungeon monsters (NewMonsterAIComponent): each looks for the nearest enemy within its view
	// (bosses see the whole field), walks to it and attacks once in range; the attacks go through the
	// battle's UniversalInputSystem like a player's.
	public class NewMonsterAISystem : AbstractAISystem
	{
		const float DEFAULT_VIEW_RANGE = 8f;
		const float BOSS_VIEW_RANGE = 1000f;

		float viewRange = DEFAULT_VIEW_RANGE;

		public NewMonsterAISystem(bool subscribeSimTime)
			: base(subscribeSimTime, null, typeof(NewMonsterAIComponent))
		{
		}

		public override void Process(Entity entity, float deltaTime)
		{
			if (universalInputSystem == null)
				universalInputSystem = entityWorld.SystemManager.GetSystem<UniversalInputSystem>();
			NewMonsterAIComponent ai = entity.GetComponent<NewMonsterAIComponent>();
			viewRange = ai.mobType == NewMonsterAIComponent.NORMAL ? (ai.viewRange > 0f ? ai.viewRange : DEFAULT_VIEW_RANGE) : BOSS_VIEW_RANGE;
			onProcess(entity.Id, deltaTime, ai);
		}

		protected override float GetViewRange()
		{
			return viewRange * viewRange;
		}

		protected override void OnFindTarget(int entityID)
		{
			Entity entity = entityWorld.GetEntity(entityID);
			NewMonsterAIComponent ai = entity.GetComponent<NewMonsterAIComponent>();
			ai.Target = FindTarget(entityID, ai);
		}

		protected override void DoAction(int entityID, float deltaTime, AbstractAIComponent AI)
		{
			if (AI.Target == -1 || entityWorld.GetEntity(AI.Target) == null)
			{
				AI.Target = -1;
				entityWorld.GetEntity(entityID).GetComponent<AttackComponent>().inputQueue.Clear();
				ChangeToIdleState(AI);
				return;
			}
			if (AI.IsInAtkRange(Distance(entityID, AI.Target)))
			{
				ChangeToAttackState(AI);
				return;
			}
			CheckNextCellAndMove(entityID, AI, entityWorld.GetEntity(AI.Target).GetComponent<TransformComponent>().absolutePos);
		}
	}
}
