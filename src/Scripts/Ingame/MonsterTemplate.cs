/*
 * Builds a regular enemy mob on the base monster template, then applies a per-hero material and a
 * ten-frame avoidance horizon; it is not a boss, belongs to group "e" and uses the high mob base
 * material.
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
using Logger = drataTo.Utils.Logger;

[ArtemisEntityTemplate(Name)]
public class MonsterTemplate : BaseMonsterTemplate {
    public const string Name = "Mob";
    /// <summary>
    /// One material reference shared by every mob, handed to LoadMaterial by reference.
    /// </summary>
    static Material mat = null;
	public MonsterTemplate() {
	}

    protected override void onBuild(Entity entity, BaseHeroTemplateArgs baseHeroTemplateArgs) {
        base.onBuild(entity, baseHeroTemplateArgs);
        LoadMaterial(ref mat, GetIndividualMaterial(baseHeroTemplateArgs.heroData.heroID));
        SetMaterial(entity, mat);
        // Dividing by 1000 gives seconds per frame, so the horizon covers ten simulation frames.
        entity.GetComponent<AgentComponent>().SetTimeHorizon((GameEngine.SIM_TIME_PER_FRAME / 1000f) * 10f);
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
