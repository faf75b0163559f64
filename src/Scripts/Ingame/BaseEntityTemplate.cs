using Artemis;
using Artemis.Interface;
using rot.main.components;
using rot.utils;
using UnityEngine;

// The common build of a battle character from BaseHeroTemplateArgs (hero data, abilities, place, model prefab):
// its place and body, health, attack, movement, RVO agent, state machine, input blocking, model, HUD, status
// effects, CC status and passive skills; then the template's own onBuild and lastSetup. The group ("a" allies, "e" enemies)
// and tag ("l" the leader) come from the template.
public abstract class BaseEntityTemplate : IEntityTemplate
{
	const float BODY_RADIUS = 0.5f;
	const float ROTATE_SPEED = 720f;
	// the reach of a normal attack whose blow gives no range (NormalMeleeBase's damage range 1.2, a diameter)
	const float DEFAULT_ATTACK_REACH = 2.4f;

	// the arguments of the entity being built (after the BaseHeroTemplateArgs, what a template needs more)
	protected object[] buildArgs;

	public Entity BuildEntity(Entity entity, EntityWorld entityWorld, params object[] args)
	{
		buildArgs = args;
		BaseHeroTemplateArgs a = (BaseHeroTemplateArgs)args[0];
		EntityAbilities abilities = a.abilities;
		entity.Group = GetGroup();
		if (GetTag() != null)
			entity.Tag = GetTag();

		Vector3 forward = GetGroup() == "e" ? Vector3.back : Vector3.forward;
		TransformComponent trans = new TransformComponent(a.pos, forward, new CircleCollider(BODY_RADIUS), a.heroData.heroID);
		entity.AddComponent<TransformComponent>(trans);
		entity.AddComponent<HealthComponent>(new HealthComponent(abilities));
		entity.AddComponent<AttackComponent>(new AttackComponent((float)abilities.atkPW, (float)abilities.atkSPD, (float)abilities.criC / 100f, ElementType.None));

		MovementComponent move = new MovementComponent(ROTATE_SPEED, null);
		move.originalMovingSpeed = (float)abilities.movSPD * MovementComponent.MOVE_SCALAR;
		entity.AddComponent<MovementComponent>(move);
		entity.AddComponent<AgentComponent>(new AgentComponent(a.pos, BODY_RADIUS, move.movingSpeed));
		entity.AddComponent<CharacterStateMachineComponent>(new CharacterStateMachineComponent());
		entity.AddComponent<BlockInputComponent>(new BlockInputComponent());
		entity.AddComponent<EntityActionListenerComponent>(new EntityActionListenerComponent());

		CharacterMediatorComponent mediator = new CharacterMediatorComponent(a.heroData, a.prefab, trans);
		entity.AddComponent<CharacterMediatorComponent>(mediator);
		GameObject model = mediator.GetCharacterObject();
		CachingComponent caching = new CachingComponent(model == null ? null : model.GetComponent<CharacterObjectCaching>());
		entity.AddComponent<CachingComponent>(caching);

		HealthComponent health = entity.GetComponent<HealthComponent>();
		entity.AddComponent<HUDMediatorComponent>(new HUDMediatorComponent(a.heroData, model, health.MaxHealth, health.CurHealth,
			caching.GetPivot(), a.healthBarType, GetGroup() == "a"));
		entity.AddComponent<StatusEffectComponent>(new StatusEffectComponent(caching.GetHeight()));
		entity.AddComponent<CharacterStatusComponent>(new CharacterStatusComponent());
		entity.AddComponent<TheNewPassiveComponent>(new TheNewPassiveComponent(entity, a.heroData, abilities));

		onBuild(entity, a);
		lastSetup(entity, a);
		return entity;
	}

	protected virtual void onBuild(Entity entity, BaseHeroTemplateArgs baseHeroTemplateArgs)
	{
	}

	// after the template's onBuild: the attack range from the model's combo data, the shadow and the material
	protected virtual void lastSetup(Entity entity, BaseHeroTemplateArgs baseHeroTemplateArgs)
	{
		if (HasLowSettingShadow() && GetShadowPath() != null)
		{
			GameObject shadow = Resources.Load<GameObject>(GetShadowPath());
			GameObject model = entity.GetComponent<CharacterMediatorComponent>().GetGameObject();
			if (shadow != null && model != null)
				(Object.Instantiate(shadow) as GameObject).transform.parent = model.transform;
		}
	}

	// the range an AI closes to: its normal attack's own reach, the model's first blow (as the leader's and members'
	// templates take it), else the default blow's
	protected static float AttackReach(Entity entity)
	{
		AttackEffectData atk1 = entity.GetComponent<CharacterMediatorComponent>().GetCharacterObject().GetComponent<AttackComboEffectData>().Atk1;
		return atk1.attackRange > 0f ? atk1.attackRange : DEFAULT_ATTACK_REACH;
	}

	protected abstract string GetGroup();

	protected abstract string GetTag();

	protected virtual string GetShadowPath()
	{
		return "Prefabs/Shadows/shadow_mob";
	}

	protected virtual bool HasLowSettingShadow()
	{
		return true;
	}

	protected virtual string GetBaseMaterial()
	{
		return "Materials/Ingame/Character/Mat_hero";
	}

	protected virtual bool IsBoss()
	{
		return false;
	}

	// the material file of one hero or monster model
	protected string GetIndividualMaterial(int heroId)
	{
		return GetBaseMaterial() + "_" + heroId;
	}

	// loads the material once per template: the model's own one, else the template's base material
	protected void LoadMaterial(ref Material mat, string path)
	{
		if (mat != null)
			return;
		mat = Resources.Load<Material>(path);
		if (mat == null)
			mat = Resources.Load<Material>(GetBaseMaterial());
		if (mat == null)
			mat = new Material();
	}

	protected void SetMaterial(Entity entity, Material mat)
	{
		CachingComponent caching = entity.GetComponent<CachingComponent>();
		if (caching != null && mat != null)
			caching.SetMaterial(new Material(mat));
	}
}
