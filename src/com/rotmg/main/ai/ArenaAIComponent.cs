using Artemis;
using UnityEngine;
using rot.main.datamanager;
using drataTo.Utils.Core;

namespace rot.main.ai
{
	// A hero of an arena (or cave, crusade) team: group "a" or "e", index = slot in its team.
	public class ArenaAIComponent : AbstractAIComponent
	{
		private const float SKILL_CHECK_INTERVAL = 0.5f;

		public string group;
		public int index;
		public float skillRange;
		public Vector3 nextTargetPoint;

		private float skillCheckCountdown;

		public ArenaAIComponent(Entity entity, string group, int index, float atkRange, float skillRange) : base(entity)
		{
			this.group = group;
			this.index = index;
			this.atkRange = atkRange;
			this.skillRange = skillRange;
		}

		public override void OnUpdate(float deltaTime)
		{
			if (skillCheckCountdown > 0f) skillCheckCountdown -= deltaTime;
		}

		public bool IsInSkillRange(float distance)
		{
			return distance <= skillRange;
		}

		// the ally team casts only with auto skill on; the enemy team always
		public bool UseSkill()
		{
			if (skillCheckCountdown > 0f) return false;
			skillCheckCountdown = SKILL_CHECK_INTERVAL;
			GameStaticData data = Service.Get<GameStaticData>();
			bool auto = group != EntityGroup.ALLY || data == null || data.IsAutoSkill;
			return SkillReady(group, index, auto);
		}
	}
}
