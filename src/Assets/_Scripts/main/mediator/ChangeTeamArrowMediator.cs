/*
 * Clears the shared GameStaticData.isShowTeamArrow flag whenever CancelAddHeroToTeamSignal fires,
 * from registration until removal or destruction.
 */
using drataTo.Utils.Core;
using rot.main.signals;
using strange.extensions.mediation.impl;
using UnityEngine;

public class ChangeTeamArrowMediator : Mediator
{
    [Inject]
    public CancelAddHeroToTeamSignal cancelAddHeroToTeamSignal { get; set; }

    public override void OnRegister()
    {
        cancelAddHeroToTeamSignal.AddListener(onCancel);
    }


    public override void OnRemove()
    {
        cancelAddHeroToTeamSignal.RemoveListener(onCancel);
    }

    /// <summary>
    /// Detaches the listener when the GameObject is destroyed, so later dispatches no longer reach
    /// this mediator.
    /// </summary>
    private void OnDestroy()
    {
        OnRemove();
    }

    void onCancel()
    {
        Service.Get<GameStaticData>().isShowTeamArrow = false;
    }
}
