using Artemis;
using rot.main.ai;

// A dungeon enemy: the common build plus the monster AI (its attack range from the abilities); the templates of
// monsters, mini bosses and bosses set its mobType.
public abstract class BaseMonsterTemplate : BaseEntityTemplate
{
	const float VIEW_RANGE = 8f;

	protected override void onBuild(Entity entity, BaseHeroTemplateArgs baseHeroTemplateArgs)
	{
		float atkRange = (float)baseHeroTemplateArgs.abilities.atkRange;
		entity.AddComponent<NewMonsterAIComponent>(new NewMonsterAIComponent(entity, atkRange > 0f ? atkRange : 1f, VIEW_RANGE));
	}

	protected override string GetShadowPath()
	{
		return IsBoss() ? "Prefabs/Shadows/shadow_boss" : "Prefabs/Shadows/shadow_mob";
	}
}
