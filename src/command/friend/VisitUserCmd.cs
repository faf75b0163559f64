/*
 * Starts a visit to another user by dispatching openLoadingScreenSignal with the scene name
 * "VisitScene".
 */
using rot.main.datamanager;

using UnityEngine;

using System.Collections;

using drataTo.Utils;
using drataTo.Utils.Core;

using strange.extensions.command.impl;

public class VisitUserCmd:Command
{
  #region INJECT
  [Inject]
  public IRoutineRunner routine{get;set;}
  #endregion

  public override void Execute()
  {
    Service.Get<SignalManager>().openLoadingScreenSignal.Dispatch("VisitScene");
  }


  /// <summary>
  /// Waits 0.1 seconds, then reports 5 as loading progress.
  /// </summary>
  IEnumerator Wait(){
    yield return new WaitForSeconds(0.1f);
    Service.Get<SignalManager>().loadLevelUpdateProgressSignal.Dispatch(5f);
  }

}
