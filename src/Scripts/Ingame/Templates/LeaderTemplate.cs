/*
 * Builds the player's leader entity by adding leader AI, camera tracking, revive support and
 * flag-driven knockback. It sets a two-frame avoidance horizon, disables hit flashing, marks the
 * HUD as ally and always visible, applies a shared static material and attaches the leader aura.
 * Each party-member input gets a 0.2 s post-action delay. lastSetup runs after the character
 * object is available and replaces the AI attack range from onBuild with one taken from the
 * model's first attack. It also reassigns the knockback level, and the entity uses group "a" and
 * tag "l".
 */
using UnityEngine;
using Artemis;
using Artemis.Attributes;
using drataTo.Utils.Core;
using rot.main.ai;
using rot.main.components;

[ArtemisEntityTemplate(Name)]
public class LeaderTemplate : BaseEntityTemplate
{
	public const string Name = "Leader";

	static Material mat;
	static bool isIndoor;

	public LeaderTemplate()
	{

	}

	protected override void onBuild (Entity entity, BaseHeroTemplateArgs baseHeroTemplateArgs)
	{
		EntityAbilities entityAbilities = baseHeroTemplateArgs.abilities;

		ConfigManager config = Service.Get<ConfigManager> ();

		// This range from the abilities is only provisional, because lastSetup overwrites
		// atkRange.
		entity.AddComponent<LeaderAIComponent>(new LeaderAIComponent(entity, entityAbilities.atkRange));
		entity.AddComponent<CameraTrackingComponent>(new CameraTrackingComponent());
		entity.AddComponent<RevivableComponent>(new RevivableComponent());

		entity.GetComponent<AgentComponent>().SetTimeHorizon(((float)rot.main.logic.GameEngine.SIM_TIME_PER_FRAME / 1000f) * 2f);

		entity.GetComponent<CachingComponent>().DisableFlashHit();
		entity.GetComponent<CachingComponent>().SetupCollider();

		var hud = entity.GetComponent<HUDMediatorComponent>();
		hud.SetIsAlly(true);
		hud.ForceAlwaysVisible();

		LoadMaterial (ref mat, GetIndividualMaterial(baseHeroTemplateArgs.heroData.heroID));
		SetMaterial (entity, mat);

		// The same 0.2 s delay is registered for each of the four member inputs, INPUT_MEMBER_1 to
		// INPUT_MEMBER_4.
		entity.GetComponent<BlockInputComponent>().AddDelayAfterAction(rot.utils.ActionType.INPUT_MEMBER_1, 0.2f);
		entity.GetComponent<BlockInputComponent>().AddDelayAfterAction(rot.utils.ActionType.INPUT_MEMBER_2, 0.2f);
		entity.GetComponent<BlockInputComponent>().AddDelayAfterAction(rot.utils.ActionType.INPUT_MEMBER_3, 0.2f);
		entity.GetComponent<BlockInputComponent>().AddDelayAfterAction(rot.utils.ActionType.INPUT_MEMBER_4, 0.2f);

		entity.GetComponent<CharacterMediatorComponent>().AttachChatacterAura(Service.Get<EffectPathManager>().LeaderAuraEffect);

        // The HP loss threshold is stored as a percentage and divided by 100 to give a fraction;
        // for example, 30 becomes 0.3.
        entity.AddComponent<KnockbackOnFlagComponent>(new KnockbackOnFlagComponent((int)entityAbilities.selfKnockbackLevel, ScriptableObjectData.aiEditorTools.leaderHpLossThreshold / 100f, ScriptableObjectData.aiEditorTools.leaderKnockbackTime));
	}

	protected override void lastSetup (Entity entity, BaseHeroTemplateArgs baseHeroTemplateArgs)
	{
		base.lastSetup (entity, baseHeroTemplateArgs);

		var effect = entity.GetComponent<CharacterMediatorComponent>().GetCharacterObject().GetComponent<AttackComboEffectData>();

		// A positive Atk1.attackRange wins. Otherwise melee heroes get 2.4 and every other attack
		// type gets 5, so a ranged hero whose Atk1 range is 0 ends up at 5.
		var atkRange = effect.Atk1.attackRange > 0 ? effect.Atk1.attackRange : ((int)baseHeroTemplateArgs.heroData.HeroAdvanceStats.ATTACKTYPE == (int)ATTACK_TYPE.MELEE ? 2.4f : 5f);

		LeaderAIComponent ai = entity.GetComponent<LeaderAIComponent>();
		ai.atkRange = atkRange;

        // This reapplies selfKnockbackLevel to the component created in onBuild, after
        // base.lastSetup has run.
        entity.GetComponent<KnockbackOnFlagComponent>().knockbackLevel = (int)baseHeroTemplateArgs.abilities.selfKnockbackLevel;
        
        UnityEngine.DLog.Log("knockback level :" + baseHeroTemplateArgs.abilities.skillKnockBacklevel);

		Log (baseHeroTemplateArgs);
	}

	protected override string GetGroup ()
	{
		return "a";
	}
	protected override string GetTag ()
	{
		return "l";
	}

	protected override string GetShadowPath ()
	{
		return "Prefabs/Shadows/shadow_hero";
	}

	void Log(BaseHeroTemplateArgs heroTemplateArgs)
	{
	}
}
