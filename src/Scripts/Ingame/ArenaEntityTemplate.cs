using Artemis;
using rot.main.ai;
using UnityEngine;

// A hero of an arena team (PvP, caves, crusade): built from MemberTemplateArgs and its team's group ("a" or "e",
// the second argument); both teams fight under the arena AI, each hero by its slot in the team.
public class ArenaEntityTemplate : BaseEntityTemplate
{
	public const string Name = "Arena";
	const float MIN_SKILL_RANGE = 5f;

	protected override void onBuild(Entity entity, BaseHeroTemplateArgs baseHeroTemplateArgs)
	{
		MemberTemplateArgs member = baseHeroTemplateArgs as MemberTemplateArgs;
		float atkRange = AttackReach(entity);
		entity.AddComponent<ArenaAIComponent>(new ArenaAIComponent(entity, GetGroup(), member != null ? member.teamSlot : 0,
			atkRange, Mathf.Max(atkRange, MIN_SKILL_RANGE)));
	}

	protected override string GetGroup()
	{
		return buildArgs != null && buildArgs.Length > 1 && buildArgs[1] is string ? (string)buildArgs[1] : "a";
	}

	protected override string GetTag()
	{
		return null;
	}

	protected override string GetShadowPath()
	{
		return "Prefabs/Shadows/shadow_hero";
	}
}
