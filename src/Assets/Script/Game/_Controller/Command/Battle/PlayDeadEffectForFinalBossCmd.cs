/*
 * Spawns a pooled decay effect at the injected position after a 0.7 second delay. The delay runs
 * as a coroutine on the injected routine runner, so Execute returns at once; WaitForSeconds counts
 * scaled time.
 */
using nFury.Utils;
using rot.effectEditor;
using System.Collections;
using UnityEngine;

namespace rot.command
{
  public class PlayDeadEffectForFinalBossCmd : strange.extensions.command.impl.Command
  {
    public PlayDeadEffectForFinalBossCmd()
    {
    }

    [Inject]
    public Vector3 targetPos { set; get; }

    [Inject]
    public IRoutineRunner routine { set; get; }

    override public void Execute()
    {
      routine.StartCoroutine(DelayPlay());
    }

    IEnumerator DelayPlay()
    {
      yield return new WaitForSeconds(0.7f);

      ObjectPool.SpawnEffect("Effect/Effect Character 7  Hero/Effect_Other/Other Effect/BossDecay/BossDecay", targetPos);
    }
  }
}
