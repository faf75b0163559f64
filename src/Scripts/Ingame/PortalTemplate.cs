/*
 * Builds an allied portal entity. It marks the HUD as ally, applies a per-hero material and pins
 * its avoidance agent in place. It then adds a revivable component and a portal component keyed by
 * the hero ID. It returns group "a" and tag "p", whereas the member, mob, obstacle and mini-boss
 * templates return a null tag.
 */
using Artemis;
using Artemis.Attributes;
using rot.main.components;
using rot.main.ai;
using drataTo.Utils;
using drataTo.Utils.Core;
using UnityEngine;
using rot.main.datamanager;
using rot.main.math;
using rot.config;
using rot.main.logic;
using rot.utils;
using Logger = drataTo.Utils.Logger;
using rot;

[ArtemisEntityTemplate(Name)]
public class PortalTemplate : BaseEntityTemplate {
    public const string Name = "Portal";
    /// <summary>
    /// One material reference shared by every portal, handed to LoadMaterial by reference.
    /// </summary>
    static Material mat = null;
    public PortalTemplate() {
    }

    protected override void onBuild(Entity entity, BaseHeroTemplateArgs baseHeroTemplateArgs) {
        HUDMediatorComponent HUDMC = entity.GetComponent<HUDMediatorComponent>();
        HUDMC.SetIsAlly(true);
        LoadMaterial(ref mat, GetIndividualMaterial(baseHeroTemplateArgs.heroData.heroID));
        SetMaterial(entity, mat);
        // Same stationary agent setup as the obstacle: no horizon, no speed and neighbour distance
        // 1.
        entity.GetComponent<AgentComponent>().SetTimeHorizon(0f);
        entity.GetComponent<AgentComponent>().agent.neighborDist_ = 1f;
        entity.GetComponent<AgentComponent>().agent.maxSpeed_ = 0f;
        entity.AddComponent<RevivableComponent>(new RevivableComponent());
        // The portal component receives the hero ID from the template arguments.
        entity.AddComponent<PortalComponent>(new PortalComponent(baseHeroTemplateArgs.heroData.heroID));
    }

    protected override string GetGroup()
    {
        return "a";                         //Ally Group
    }

    protected override string GetTag()
    {
        return "p";
    }

    protected override string GetBaseMaterial() {
        return "Materials/Ingame/Character/Mat_portal";
    }
}
