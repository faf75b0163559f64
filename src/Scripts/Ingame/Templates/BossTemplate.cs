/*
 * Builds the boss variant of a monster entity by running the base monster build and then marking
 * it as a boss in its transform and AI, giving its avoidance agent a two-frame time horizon and
 * applying a per-hero material. Scaling is done in lastSetup rather than onBuild because it reads
 * the loaded character object. The custom boss scale from that object drives the temporary scale,
 * the transform's collider radius and then the agent radius. Group "e" and tag "b" are returned to
 * the base template, which also uses the boss shadow path.
 */
using rot.main.components;
using UnityEngine;
using Artemis;
using Artemis.Attributes;

using rot.main.ai;
using drataTo.Utils.UI;

[ArtemisEntityTemplate(Name)]
public class BossTemplate : BaseMonsterTemplate
{
	public const string Name = "Boss";
	static bool isIndoor;

	public BossTemplate() : base()
	{
	}

	protected override void onBuild(Entity entity, BaseHeroTemplateArgs baseHeroTemplateArgs)
	{
		base.onBuild(entity, baseHeroTemplateArgs);
	
		var tc = entity.GetComponent<TransformComponent>();
		tc.isBoss = true;

		entity.GetComponent<NewMonsterAIComponent>().mobType = NewMonsterAIComponent.BOSS;

		// Converts SIM_TIME_PER_FRAME from milliseconds to seconds and doubles it, so the agent
		// looks ahead two simulation frames; for example, a 50 ms frame gives 0.1 s.
		entity.GetComponent<AgentComponent>().SetTimeHorizon(((float)rot.main.logic.GameEngine.SIM_TIME_PER_FRAME / 1000f) * 2f);

		
		// This is a local that starts null on each build and is filled through ref by
		// LoadMaterial, so no material reference is kept between boss builds.
		Material mat = null;
		LoadMaterial (ref mat, GetIndividualMaterial (baseHeroTemplateArgs.heroData.heroID));
		SetMaterial (entity, mat);
	}

	protected override void lastSetup(Entity entity, BaseHeroTemplateArgs baseHeroTemplateArgs)
	{
		base.lastSetup(entity, baseHeroTemplateArgs);
		// Runs after base.lastSetup, because it reads the character object and its
		// AttackComboEffectData.
		OnLoadedCharacter(entity);
	}

	protected override string GetGroup ()
	{
		return "e";
	}
	protected override string GetTag ()
	{
		return "b";
	}

	protected override string GetShadowPath ()
	{
		return "Prefabs/Shadows/shadow_boss";
	}

	protected override bool HasLowSettingShadow ()
	{
		return false;
	}

	void OnLoadedCharacter(Entity entity)
	{
		var characterMediator = entity.GetComponent<CharacterMediatorComponent>();
		var characterObject = characterMediator.GetCharacterObject();
		var customBossScale = characterObject.GetComponent<AttackComboEffectData>().customBossScale;
		var casting = entity.GetComponent<CachingComponent>();
		casting.SetTemporaryScale(customBossScale, -1f);

		var transform = entity.GetComponent<TransformComponent>();
		transform.bossScale = customBossScale;
		transform.UpdateCharaterColliderRadius(characterObject);

		var agent = entity.GetComponent<AgentComponent>();
		agent.agent.radius_ = transform.modelRadius;
		// The neighbor search distance is set equal to the agent radius, so avoidance only
		// considers agents within one body radius.
		agent.agent.neighborDist_ = agent.agent.radius_;
	}

	protected override string GetBaseMaterial ()
	{
		return "Materials/Ingame/Character/Mat_boss";
	}

    protected override bool IsBoss()
    {
        return true;
    }
}
