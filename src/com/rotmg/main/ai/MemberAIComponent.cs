using Artemis;
using UnityEngine;
using rot.main.datamanager;
using drataTo.Utils.Core;

namespace rot.main.ai
{
	// A summoned member: summoned, then follows the leader or fights, for lifeTime seconds.
	public class MemberAIComponent : AbstractAIComponent
	{
		private const float SUSPEND_TIME = 0.15f;
		private const float SKILL_CHECK_INTERVAL = 0.5f;

		public int teamSlot;
		public float lifeTime;
		public bool returningFlag;
		public bool isFollow;
		public bool useSkill;
		public CheckEntityStuck entityStuck;

		private float suspendCountdown;
		private float skillCheckCountdown;
		private GameObject returningEffect;

		public MemberAIComponent(Entity entity, double atkRange, double summonTime, int teamSlot) : base(entity)
		{
			this.atkRange = (float)atkRange;
			this.lifeTime = (float)summonTime;
			this.teamSlot = teamSlot;
			entityStuck = new CheckEntityStuck(1f);
			CurState = AIState.SUMMON;
		}

		public override void OnUpdate(float deltaTime)
		{
			if (CurState != AIState.SUMMON && lifeTime > 0f)
			{
				lifeTime = Mathf.Max(0f, lifeTime - deltaTime);
			}
			entityStuck.Update(deltaTime);
		}

		public override bool IsAlive()
		{
			return lifeTime > 0f && base.IsAlive();
		}

		public override void OnProcess(float deltaTime)
		{
			base.OnProcess(deltaTime);
			if (suspendCountdown > 0f)
			{
				suspendCountdown -= deltaTime;
				return;
			}
			if (skillCheckCountdown > 0f) skillCheckCountdown -= deltaTime;
			if (CurState == AIState.IDLE)
			{
				CurState = AIState.FOLLOW;
			}
			if (!useSkill && skillCheckCountdown <= 0f && Target != -1)
			{
				GameStaticData data = Service.Get<GameStaticData>();
				useSkill = SkillReady(entity.Group, teamSlot, data == null || data.IsAutoSkill);
				skillCheckCountdown = SKILL_CHECK_INTERVAL;
			}
		}

		// holds the member idle while its summon effect plays
		public void Suspend()
		{
			CurState = AIState.IDLE;
			suspendCountdown = SUSPEND_TIME;
		}

		public void AttachMemberReturningEffect(string effectPath, Transform parent)
		{
			DetachMemberReturningEffect();
			if (!string.IsNullOrEmpty(effectPath))
			{
				returningEffect = ObjectPool.SpawnEffect(effectPath, parent, parent.position, parent.rotation);
			}
		}

		public void DetachMemberReturningEffect()
		{
			if (returningEffect != null)
			{
				ObjectPool.Recycle(returningEffect);
				returningEffect = null;
			}
		}
	}
}
