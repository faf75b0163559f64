/*
 * Connects TeamView to OnChangeTeamTabSignal: registration initialises the view before subscribing
 * its OnChangeTab handler, and removal or destruction unsubscribes it.
 */
using rot.main.signals;
using rot.te.ILoader.Tool;
using strange.extensions.mediation.impl;
using UnityEngine;

public class TeamMediator : Mediator
{
    [Inject]
    public TeamView view { get; set; }

    [Inject]
    public OnChangeTeamTabSignal onChangeTeamTabSignal { get; set; }

    public override void OnRemove()
    {
        onChangeTeamTabSignal.RemoveListener(view.OnChangeTab);
    }

    public override void OnRegister()
    {
        view.Init();
        onChangeTeamTabSignal.AddListener(view.OnChangeTab);
    }

    private void OnDestroy()
    {
        OnRemove();
    }
}
