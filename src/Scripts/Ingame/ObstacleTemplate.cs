/*
 * Builds an enemy obstacle from the base monster template with a per-hero material and the mob
 * base material, then fixes its avoidance agent in place; it is not a boss and belongs to group
 * "e".
 */
using Artemis;
using Artemis.Attributes;
using rot.main.components;
using UnityEngine;

[ArtemisEntityTemplate(Name)]
public class ObstacleTemplate : BaseMonsterTemplate {
    public const string Name = "Obstacle";
    /// <summary>
    /// One material reference shared by every obstacle, handed to LoadMaterial by reference.
    /// </summary>
    static Material mat = null;
	public ObstacleTemplate() {
	}

    protected override void onBuild(Entity entity, BaseHeroTemplateArgs baseHeroTemplateArgs) {
        base.onBuild(entity, baseHeroTemplateArgs);
        LoadMaterial(ref mat, GetIndividualMaterial(baseHeroTemplateArgs.heroData.heroID));
        SetMaterial(entity, mat);
        // Zero time horizon and zero maximum speed keep the agent from moving, and its neighbour
        // distance is fixed at 1.
        entity.GetComponent<AgentComponent>().SetTimeHorizon(0f);
        entity.GetComponent<AgentComponent>().agent.neighborDist_ = 1f;
        entity.GetComponent<AgentComponent>().agent.maxSpeed_ = 0f;
    }
    protected override string GetGroup()
    {
        return "e";                         //Enemy Group
    }

    protected override string GetTag()
    {
        return null;
    }

    protected override bool IsBoss() {
        return false;
    }
    protected override string GetBaseMaterial() {
        return "Materials/Ingame/Character/Mat_mob_high";
    }

}
