/*
 * Subscribes the team button's OnChange to the arena team-select signal on register and
 * unsubscribes on removal, also calling OnRemove when destroyed.
 */
using strange.extensions.mediation.impl;
using drataTo.Utils.Core;
using rot.main.signals;
using rot.main.datamanager;

public class ArenaChangeTeamBtnMediator : Mediator
{
    [Inject] public ArenaChangeTeamBtn view { get; set; }

    [Inject] public ChangeArenaTeamSelectSignal changeArenaTeamSelectSignal { get; set; }

    public override void OnRegister()
    {
        changeArenaTeamSelectSignal.AddListener(view.OnChange);
    }

    public override void OnRemove()
    {
        changeArenaTeamSelectSignal.RemoveListener(view.OnChange);
    }

    void OnDestroy()
    {
        OnRemove();
    }
}
