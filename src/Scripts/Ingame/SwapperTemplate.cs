using Artemis;
using rot.main.ai;

// The friend hero that can be switched in for the leader: an ally built hidden, which then plays like the leader
// (auto play when auto is on) while its SwapperComponent's time lasts.
public class SwapperTemplate : BaseEntityTemplate
{
	public const string Name = "Swapper";

	protected override void onBuild(Entity entity, BaseHeroTemplateArgs baseHeroTemplateArgs)
	{
		entity.AddComponent<LeaderAIComponent>(new LeaderAIComponent(entity, baseHeroTemplateArgs.abilities.atkRange));
	}

	protected override string GetGroup()
	{
		return "a";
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
