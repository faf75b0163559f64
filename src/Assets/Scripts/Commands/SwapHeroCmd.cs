/*
 * Swaps the controlled hero with a helper character while keeping the same "MainCharacter" entity,
 * by moving the other character's components onto it instead of replacing the entity. Swapping in
 * first copies the hero's components into the "Backup" entity, moves the "Swapper" entity's
 * components onto the hero and adds a SwapperComponent. Swapping back moves Backup's components
 * onto the hero and removes that component. The visual switch and the component moves happen in a
 * coroutine started by Swap.
 */
using System.Collections;

using UnityEngine;

using strange.extensions.command.impl;
using Artemis;
using Artemis.System;
using rot.main.components;
using rot.main.datamanager;
using drataTo.Utils;
using drataTo.Utils.Core;


public class SwapHeroCmd : Command
{
    [Inject]
    public bool swapToTheOther {
        set;
        get;
    }
    [Inject]
    public IRoutineRunner routine {
        set;
        get;
    }

    public override void Execute()
	{
        Entity hero = EntitySystem.BlackBoard.GetEntry<Entity>("MainCharacter");
        Entity backup = EntitySystem.BlackBoard.GetEntry<Entity>("Backup");

        if(swapToTheOther) {
            Entity swapper = EntitySystem.BlackBoard.GetEntry<Entity>("Swapper");
            Backup(backup, hero);

            Swap(hero, swapper);

            hero.AddComponent<SwapperComponent>(new SwapperComponent(20.0f));
        } else {
            Swap(hero, backup);

            hero.RemoveComponent<SwapperComponent>();
        }
    }

    /// <summary>
    /// Stores the hero's current components on the backup entity so they can be moved back later;
    /// TransformComponent and StatusEffectComponent are included even though BeginSwapping does not
    /// replace them on the hero.
    /// </summary>
    void Backup(Entity backup, Entity hero) {
        backup.AddComponent<TransformComponent>(hero.GetComponent<TransformComponent>());
        backup.AddComponent<StatusEffectComponent>(hero.GetComponent<StatusEffectComponent>());
        backup.AddComponent<CharacterMediatorComponent>(hero.GetComponent<CharacterMediatorComponent>());
        backup.AddComponent<MovementComponent>(hero.GetComponent<MovementComponent>());
        backup.AddComponent<HealthComponent>(hero.GetComponent<HealthComponent>());
        backup.AddComponent<AttackComponent>(hero.GetComponent<AttackComponent>());
        backup.AddComponent<HUDMediatorComponent>(hero.GetComponent<HUDMediatorComponent>());
        backup.AddComponent<CachingComponent>(hero.GetComponent<CachingComponent>());
    }

    void Swap(Entity hero, Entity swapper) {
        // The effect is raised 0.05 units above the hero's world-view position.
        ObjectPool.SpawnEffect(Service.Get<EffectPathManager>().SwitchFriendEffect,
                               hero.GetComponent<TransformComponent>().absolutePosWorldView + new Vector3(0.0f, 0.05f, 0.0f));
        routine.StartCoroutine(BeginSwapping(hero, swapper));
    }

    IEnumerator BeginSwapping(Entity hero, Entity swapper) {
        hero.GetComponent<CharacterStateMachineComponent>().SetState(new rot.main.characterstate.state.IdleState());

        // The game object and HUD toggles, the direction indicator clear and the trail detach act
        // on the hero's outgoing components, so they must stay before the AddComponent calls below
        // replace them.
        swapper.GetComponent<CharacterMediatorComponent>().GetGameObject().SetActive(true);
        hero.GetComponent<CharacterMediatorComponent>().GetGameObject().SetActive(false);

        swapper.GetComponent<HUDMediatorComponent>().SetActive(true);
        hero.GetComponent<HUDMediatorComponent>().SetActive(false);

        

        hero.GetComponent<MovementComponent>().directionIndcator = null;

        hero.GetComponent<CharacterMediatorComponent>().DetachRunningTrail ();

        // The hero keeps its own TransformComponent and StatusEffectComponent; only the collider
        // and height are taken from the swapper.
        hero.GetComponent<TransformComponent>().SetCollider(swapper.GetComponent<TransformComponent>().Collider);
        hero.GetComponent<StatusEffectComponent>().UpdateHeight(swapper.GetComponent<StatusEffectComponent>().GetHeight());
        hero.AddComponent<CharacterMediatorComponent>(swapper.GetComponent<CharacterMediatorComponent>());
        hero.AddComponent<MovementComponent>(swapper.GetComponent<MovementComponent>());
        hero.AddComponent<HealthComponent>(swapper.GetComponent<HealthComponent>());
        hero.AddComponent<AttackComponent>(swapper.GetComponent<AttackComponent>());
        hero.AddComponent<HUDMediatorComponent>(swapper.GetComponent<HUDMediatorComponent>());
        hero.AddComponent<CachingComponent>(swapper.GetComponent<CachingComponent>());

        SkillCooldownManager cd = Service.Get<SkillCooldownManager>();
        cd.SetCooldown("a", 0, 0);
        if(!string.IsNullOrEmpty(Service.Get<EffectPathManager>().SwitchFriendEffect2)) {
            ObjectPool.SpawnEffect(Service.Get<EffectPathManager>().
            SwitchFriendEffect2, hero.GetComponent<TransformComponent>().absolutePosWorldView + new Vector3(0.0f, 0.05f, 0.0f));
        }

        // Deletes whichever entity was passed as swapper: the Swapper entity when swapping in, and
        // the Backup entity when swapping back.
        swapper.Delete();
        yield return null;
    }
}
