/*
 * Builds an enemy mini-boss on top of the base monster template. The build step sets a fixed
 * circle collider, marks the AI as mini-boss and shortens the avoidance horizon. It also applies a
 * per-hero material and tags each child of the model with its pool path. The last setup step
 * scales the character by the value in its attack data and resizes the collider and avoidance
 * agent to match. IsBoss reports true, and group "e" plus the mini-boss material and shadow paths
 * go to the base template.
 */
using Artemis;
using Artemis.Attributes;
using drataTo.Utils;
using drataTo.Utils.Core;
using rot.main.components;
using rot.main.ai;
using rot.main.logic;
using rot.main.datamanager;
using UnityEngine;
using rot.config;
using Logger = drataTo.Utils.Logger;

[ArtemisEntityTemplate(Name)]
public class MiniBossTemplate : BaseMonsterTemplate
{
    public const string Name = "MiniBoss";
    /// <summary>
    /// One material reference shared by every mini-boss, handed to LoadMaterial by reference.
    /// </summary>
    static Material mat = null;
    static bool isIndoor = false;
    public MiniBossTemplate()
    {
    }

    protected override void onBuild(Entity entity, BaseHeroTemplateArgs baseHeroTemplateArgs)
    {
        base.onBuild(entity, baseHeroTemplateArgs);
        entity.GetComponent<TransformComponent>().Collider = new CircleCollider(0.84f);
        entity.GetComponent<NewMonsterAIComponent>().mobType = NewMonsterAIComponent.MINI_BOSS;
        // Two frames of simulation time in seconds, a shorter horizon than the ten frames the
        // member and mob templates use.
        entity.GetComponent<AgentComponent>().SetTimeHorizon((GameEngine.SIM_TIME_PER_FRAME / 1000f) * 2f);

        LoadMaterial(ref mat, GetIndividualMaterial(baseHeroTemplateArgs.heroData.heroID));
        SetMaterial(entity, mat);

        //for entity override minimanager re activate
        Transform tr = entity.GetComponent<CharacterMediatorComponent>().GetGameObject().transform;
        // Every child present at this point gets its own AutoRemovePool, all pointing at the hero
        // model's asset name.
        for (int index = 0; index < tr.childCount; index++)
        {
            AutoRemovePool arp = tr.GetChild(index).gameObject.AddComponent<AutoRemovePool>();
            arp.SetPoolPath(baseHeroTemplateArgs.heroData.HeroModelData.assetName);
        }

    }

    protected override void lastSetup(Entity entity, BaseHeroTemplateArgs baseHeroTemplateArgs)
    {
        base.lastSetup(entity, baseHeroTemplateArgs);
        OnLoadedCharacter(entity);
    }

    protected override string GetGroup()
    {
        return "e";                         //Enemy Group
    }

    protected override string GetTag()
    {
        return null;
    }

    protected override string GetBaseMaterial()
    {
        return "Materials/Ingame/Character/Mat_miniboss";
    }

    protected override string GetShadowPath()
    {
        return "Prefabs/Shadows/shadow_miniboss";
    }

    /// <summary>
    /// Takes customMiniBossScale from the character's AttackComboEffectData and feeds it to the
    /// cached scale, the transform's boss settings and the collider radius. The avoidance agent's
    /// radius is then copied from the resulting model radius.
    /// </summary>
    void OnLoadedCharacter(Entity entity)
    {
        CharacterMediatorComponent characterMediator = entity.GetComponent<CharacterMediatorComponent>();
        GameObject temporaryGO = characterMediator.GetCharacterObject();
        AttackComboEffectData attackComboEffectData = temporaryGO.GetComponent<AttackComboEffectData>();
        float miniBossScale = attackComboEffectData.customMiniBossScale;

        CachingComponent transformScale = entity.GetComponent<CachingComponent>();
        transformScale.SetTemporaryScale(miniBossScale);

        TransformComponent transformRadius = entity.GetComponent<TransformComponent>();
        transformRadius.bossScale = miniBossScale;
        transformRadius.isBoss = true;
        transformRadius.UpdateCharaterColliderRadius(temporaryGO);

        entity.GetComponent<AgentComponent>().agent.radius_ = transformRadius.modelRadius;
        // Neighbour distance is set equal to the agent radius, so avoidance looks no further than
        // one body radius.
        entity.GetComponent<AgentComponent>().agent.neighborDist_ = entity.GetComponent<AgentComponent>().agent.radius_;
    }

    protected override bool IsBoss()
    {
        return true;
    }
}
