using Artemis;
using Artemis.Interface;
using UnityEngine;
using rot.main.components;

namespace rot.main.ai
{
	// Shared state of the AI systems' components: the current AI state, the target entity id (-1: none),
	// the point to walk to, the entity to follow, and the pacing of target search and action updates.
	public abstract class AbstractAIComponent : IComponent
	{
		protected const float FIND_TARGET_INTERVAL = 0.25f;
		protected const float UPDATE_ACTION_INTERVAL = 0.1f;

		protected Entity entity;
		private float findTargetCountdown;
		private float updateActionCountdown;

		public AIState CurState { get; set; }
		public int Target { get; set; }
		public Vector3 TargetPoint { get; set; }
		public int FollowEntity { get; set; }

		protected AbstractAIComponent(Entity entity)
		{
			this.entity = entity;
			CurState = AIState.IDLE;
			Target = -1;
			FollowEntity = -1;
		}

		// every frame, before IsEnableProcess
		public virtual void OnUpdate(float deltaTime)
		{
		}

		public virtual bool IsEnableProcess()
		{
			return entity != null && !entity.DeletingState;
		}

		// a target that left the world or fell is dropped before the systems measure to it
		public virtual void OnProcess(float deltaTime)
		{
			findTargetCountdown -= deltaTime;
			updateActionCountdown -= deltaTime;
			if (Target != -1)
			{
				EntityWorld world = drataTo.Utils.Core.Service.Get<EntityWorld>();
				Entity target = world == null ? null : world.GetEntity(Target);
				HealthComponent health = target == null ? null : target.GetComponent<HealthComponent>();
				if (target == null || target.DeletingState || (health != null && !health.IsAlive()))
					Target = -1;
			}
		}

		public virtual bool IsAlive()
		{
			HealthComponent health = entity.GetComponent<HealthComponent>();
			return health == null || health.IsAlive();
		}

		public bool EnableFindTarget()
		{
			return findTargetCountdown <= 0f;
		}

		public void FindTargetSuccess()
		{
			findTargetCountdown = FIND_TARGET_INTERVAL;
		}

		public bool EnableUpdateAction()
		{
			return updateActionCountdown <= 0f;
		}

		public void UpdateActionSuccess()
		{
			updateActionCountdown = UPDATE_ACTION_INTERVAL;
		}

		public bool IsInAtkRange(float distance)
		{
			return distance <= atkRange;
		}

		public float atkRange;

		// a skill is cast when auto skill is on (or for the enemy side), the group's start delay is over
		// and the skill's cooldown in SkillCooldownManager has run out
		protected bool SkillReady(string group, int index, bool auto)
		{
			if (!auto)
			{
				return false;
			}
			rot.main.datamanager.SkillCooldownManager cd = drataTo.Utils.Core.Service.Get<rot.main.datamanager.SkillCooldownManager>();
			if (cd == null)
			{
				return true;
			}
			return cd.GetDelayCd(group) <= 0f && cd.GetCooldown(group, index) <= 0f;
		}
	}
}
