/*
 * Builds a chest entity by giving its avoidance agent a zero time horizon and a 0.1 neighbor
 * distance, then adding an always-on offscreen indicator and a ChestComponent. The material is
 * passed through a static field shared by every chest build. It belongs to group "e" and returns a
 * null tag.
 */
using rot.main.components;
using UnityEngine;
using Artemis;
using Artemis.Attributes;

[ArtemisEntityTemplate(Name)]
public class ChestTemplate : BaseEntityTemplate
{
	public const string Name = "Chest";

	static Material mat;
	public ChestTemplate () : base()
	{
	}

	protected override void onBuild(Entity entity, BaseHeroTemplateArgs baseHeroTemplateArgs)
	{
        entity.GetComponent<AgentComponent>().SetTimeHorizon(0f);
        entity.GetComponent<AgentComponent>().agent.neighborDist_ = 0.1f;
        entity.AddComponent<OffscreenIndicatorComponent>(new OffscreenIndicatorComponent(true));
        entity.AddComponent<ChestComponent>(new ChestComponent());

        // The ref target is the static mat, so every chest build passes the same field to
        // LoadMaterial.
        LoadMaterial (ref mat, GetIndividualMaterial(baseHeroTemplateArgs.heroData.heroID));
        SetMaterial (entity, mat);
	}

	protected override string GetGroup ()
	{
		return "e";
	}
	protected override string GetTag ()
	{
		return null;
	}

	protected override string GetBaseMaterial ()
	{
		return "Materials/Ingame/Character/Mat_chest";
	}
}
