using Artemis;
using rot.main.ai;

// A dungeon enemy: the common build plus the monster AI (its range its attack's reach); the templates of
// monsters, mini bosses and bosses set its mobType.
public abstract class BaseMonsterTemplate : BaseEntityTemplate
{
	const float VIEW_RANGE = 8f;

	protected override void onBuild(Entity entity, BaseHeroTemplateArgs baseHeroTemplateArgs)
	{
		entity.AddComponent<NewMonsterAIComponent>(new NewMonsterAIComponent(entity, AttackReach(entity), VIEW_RANGE));
	}

	protected override string GetShadowPath()
	{
		return IsBoss() ? "Prefabs/Shadows/shadow_boss" : "Prefabs/Shadows/shadow_mob";
	}
}
