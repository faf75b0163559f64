/*
 * Builds an allied team-member entity from hero template arguments. The build step makes the
 * member immune and hides its model and HUD. It also attaches member AI, a per-hero material, an
 * aura, knockback-on-flag and duration components. The last setup step then replaces the AI's
 * attack range with one taken from the character's attack data. Group "a" and the hero shadow path
 * reach the base template through the overrides.
 */
using Artemis;
using Artemis.Attributes;
using drataTo.Utils;
using drataTo.Utils.Core;
using rot.main.components;
using rot.main.ai;
using rot.main.logic;
using rot.main.datamanager;
using rot.main.math;
using UnityEngine;

[ArtemisEntityTemplate(Name)]
public class MemberTemplate : BaseEntityTemplate {
    public const string Name = "Member";
    /// <summary>
    /// One material reference shared by every member, handed to LoadMaterial by reference.
    /// </summary>
    static Material mat = null;
    static bool isIndoor = false;
	public MemberTemplate() {
	}

    protected override void onBuild(Entity entity, BaseHeroTemplateArgs baseHeroTemplateArgs) {
        ConfigManager configManager = Service.Get<ConfigManager>();

        CharacterMediatorComponent charMC = entity.GetComponent<CharacterMediatorComponent>();
        charMC.GetGameObject().transform.localScale = Vector3.one;

            HealthComponent hc = entity.GetComponent<HealthComponent>();
            hc.Immunity = true;

        entity.GetComponent<CharacterMediatorComponent>().GetGameObject().SetActive(false);
        // The args must be MemberTemplateArgs: with any other type the `as` cast yields null and
        // reading teamSlot throws.
        entity.AddComponent<MemberAIComponent>(new MemberAIComponent(entity, baseHeroTemplateArgs.abilities.atkRange, baseHeroTemplateArgs.abilities.summonTime, (baseHeroTemplateArgs as MemberTemplateArgs).teamSlot));

        HUDMediatorComponent HUDMC = entity.GetComponent<HUDMediatorComponent>();
        HUDMC.SetActive(false);

        LoadMaterial(ref mat, GetIndividualMaterial(baseHeroTemplateArgs.heroData.heroID));
        SetMaterial(entity, mat);

        entity.GetComponent<CharacterMediatorComponent>().AttachChatacterAura(Service.Get<EffectPathManager>().MemberAuraEffect);

		// The HP loss threshold is stored as a percentage and divided by 100 into a fraction, so
		// 30 becomes 0.3.
		entity.AddComponent<KnockbackOnFlagComponent>(new KnockbackOnFlagComponent((int)baseHeroTemplateArgs.abilities.selfKnockbackLevel, (float)ScriptableObjectData.aiEditorTools.leaderHpLossThreshold/100.0f, ScriptableObjectData.aiEditorTools.leaderKnockbackTime));
		
		// Dividing by 1000 turns the per-frame time into seconds, and the horizon spans ten
		// frames; a 33 ms frame gives 0.33.
		entity.GetComponent<AgentComponent>().SetTimeHorizon((GameEngine.SIM_TIME_PER_FRAME / 1000f) * 10f);
		
		entity.AddComponent<MemberDurationMediatorComponent>(new MemberDurationMediatorComponent(baseHeroTemplateArgs.heroData, entity.GetComponent<CachingComponent>().GetPivot(), (float)baseHeroTemplateArgs.abilities.summonTime));
    }

    protected override void lastSetup(Entity entity, BaseHeroTemplateArgs baseHeroTemplateArgs)
    {
        base.lastSetup(entity, baseHeroTemplateArgs);

        AttackComboEffectData attackData = entity.GetComponent<CharacterMediatorComponent>().GetCharacterObject().GetComponent<AttackComboEffectData>();
        // Uses the first attack's range when positive; otherwise 1 when ATTACKTYPE is 0 and 4 for
        // any other value, so range 0 with ATTACKTYPE 1 yields 4.
        float atkRange = attackData.Atk1.attackRange > 0.0f ? attackData.Atk1.attackRange : (int)baseHeroTemplateArgs.heroData.HeroAdvanceStats.ATTACKTYPE == 0 ? 1 : 4;

        MemberAIComponent ai = entity.GetComponent<MemberAIComponent>();
        // Overwrites the range that onBuild passed into the MemberAIComponent constructor.
        ai.atkRange = atkRange;
    }

    protected override string GetGroup()
    {
        return "a";                         //Ally Group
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
