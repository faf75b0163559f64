/*
 * Ends the hero upgrade effect: it re-enables back on the HeroUpgradePopup injected by that name,
 * then, one frame later, dispatches the upgrade success popup signal with the same injected
 * parameter.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using strange.extensions.command.impl;
using strange.extensions.context.api;
using strange.extensions.signal.impl;

using drataTo.Utils.Core;
using drataTo.Assets;

using rot.main.signals;
using rot.main.datamanager;

public class FinishUpgradeEffectCmd : Command {
    
    public FinishUpgradeEffectCmd()
    {
    }

    [Inject]
    public ShowUpgradeSuccessParameter parameter {get;set;}

    [Inject("HeroUpgradePopup")]
    public HeroUpgradePopup heroUpgradePopup {get;set;}

    [Inject]
    public IRoutineRunner routine { get; set; }

    public override void Execute()
    {
        this.heroUpgradePopup.EnableBack();
        // A command is not a MonoBehaviour, so the coroutine runs on the injected routine runner.
        this.routine.StartCoroutine(this.Wait());
    }

    IEnumerator Wait()
    {
        yield return null;
        Service.Get<SignalManager>().showUpgradeSuccessPopupSignal.Dispatch(this.parameter);
    }
}
