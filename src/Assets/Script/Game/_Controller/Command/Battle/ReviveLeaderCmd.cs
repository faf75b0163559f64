/*
 * Revives the leader stored as "MainCharacter" on the blackboard when it has a RevivableComponent
 * and is in DieState. The revive effect spawns at once. After a 0.3 second coroutine delay, the
 * command sets the revive trigger, blocks input for the revive action, resets cooldown "a" to
 * zero, dispatches the pause signal with false and gives the leader an immunity skill.
 */
using Artemis;
using Artemis.System;
using rot.main.datamanager;
using rot.main.components;
using rot.main.systems;
using nFury.Utils;
using nFury.Utils.Core;
using strange.extensions.command.impl;
using rot.main.characterstate.state;
using rot.main.skill;
using UnityEngine;
using System.Collections;

namespace rot.command
{
  public class ReviveLeaderCmd : Command
  {
    public ReviveLeaderCmd()
    {
    }

    [Inject]
    public IRoutineRunner routiner { set; get; }

    override public void Execute()
    {
      // The scene state becomes Processing even when the leader turns out not to be revivable.
      Service.Get<GameStaticData>().gameCurState = GameSceneState.Processing;

      var e = EntitySystem.BlackBoard.GetEntry<Entity>("MainCharacter");

      RevivableComponent rc = e.GetComponent<RevivableComponent>();
      CharacterStateMachineComponent csmc = e.GetComponent<CharacterStateMachineComponent>();

      if (rc != null && csmc.CurrentState is DieState)
      {
        ObjectPool.SpawnEffect(Service.Get<EffectPathManager>().ReviveEffect, e.GetComponent<TransformComponent>().absolutePosWorldView);
        routiner.StartCoroutine(DelayRevive(0.3f, e, rc));
      }
    }

    IEnumerator DelayRevive(float delay, Entity e, RevivableComponent rc)
    {
      yield return new WaitForSeconds(delay);
      rc.reviveTrigger = true;
      e.GetComponent<BlockInputComponent>().StartAction(utils.ActionType.REVIVE);
      Service.Get<SkillCooldownManager>().SetCooldown("a", 0, 0f);
      Service.Get<SignalManager>().pauseBattleSignal.Dispatch(false);

      // The skill is constructed for its side effects; this method keeps no reference to the
      // instance.
      new ImmunitySkill(e, e, 0f, 1f);
    }
  }
}
