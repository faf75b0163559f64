/*
 * Connects TeamView to the team editing signals. Add, swap and cancel requests go straight to view
 * methods, and tab changes go to OnChangeTab. Server replies for hero add, dismiss and switch play
 * the swap effect. OnRegister also calls view.Init, which needs the parameter from
 * TeamView.Init(parameter) to be set already.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using rot.main.signals;

public class TeamViewMediator : Mediator
{
    [Inject]
    public TeamView view { get; set; }

    [Inject]
    public CancelAddHeroToTeamSignal cancelAddHeroToTeamSignal { get; set; }

    [Inject]
    public AddHeroToTeamSignal addHeroToTeamSignal { get; set; }

    [Inject]
    public SwapHeroInTeamSignal swapHeroInTeamSignal { get; set; }

    [Inject]
    public DismissHeroSignal dismissHeroSignal { get; set; }

    [Inject]
    public SendHeroSwitchSignal sendHeroSwitchSignal { get; set; }

    [Inject]
    public SendHeroDismissSignal sendHeroDismissSignal { get; set; }

    [Inject]
    public SendHeroAddSignal sendHeroAddSignal { get; set; }

    [Inject]
    public OnHeroAddSignal onHeroAddSignal { get; set; }

    [Inject]
    public OnHeroSwitchSignal onHeroSwitchSignal { get; set; }

    [Inject]
    public OnHeroDismissSignal onHeroDismissSignal { get; set; }

    [Inject]
    public OnChangeTeamTabSignal OnChangeTeamTabSignal { get; set; }




    public override void OnRegister() {
        addHeroToTeamSignal.AddListener(view.AddHeroMode);
        swapHeroInTeamSignal.AddListener(view.SwapHeroMode);
        cancelAddHeroToTeamSignal.AddListener(view.CancelChangeTeam);
        onHeroAddSignal.AddListener(EditTeamEffect);
        onHeroDismissSignal.AddListener(EditTeamEffect);
        onHeroSwitchSignal.AddListener(EditTeamEffect);
        OnChangeTeamTabSignal.AddListener(view.OnChangeTab);
        view.Init();
    }

    /// <summary>
    /// Removes each listener added in OnRegister, and OnDestroy calls it too.
    /// </summary>
    public override void OnRemove() {
        addHeroToTeamSignal.RemoveListener(view.AddHeroMode);
        swapHeroInTeamSignal.RemoveListener(view.SwapHeroMode);
        cancelAddHeroToTeamSignal.RemoveListener(view.CancelChangeTeam);
        onHeroAddSignal.RemoveListener(EditTeamEffect);
        onHeroDismissSignal.RemoveListener(EditTeamEffect);
        onHeroSwitchSignal.RemoveListener(EditTeamEffect);
        OnChangeTeamTabSignal.RemoveListener(view.OnChangeTab);
    }
    
    /// <summary>
    /// Plays the effect only while this object is active, so replies that arrive while the team
    /// view is hidden stay silent.
    /// </summary>
    public void EditTeamEffect(Sfs2X.Entities.Data.ISFSObject obj) {
        if(NGUITools.GetActive(gameObject)) {
            view.PlayEffect();
        }
    }

    private void OnDestroy() {
        OnRemove();
    }
}
