/*
 * Sends the leader choice only after the display name has changed: the name-change signal's
 * handler calls the panel's SendSelectLeader. The listener is removed in OnRemove, which OnDestroy
 * also runs.
 */
using strange.extensions.mediation.impl;
using Sfs2X.Entities.Data;

public class SelectHeroInfoPanelMediator : Mediator
{
    [Inject]
    public SelectHeroInfoPanel view { get; set; }

    [Inject]
    public OnChangeDisplayNameSignal onChangeDisplayNameSignal { get; set; }

    public override void OnRegister()
    {
        onChangeDisplayNameSignal.AddListener(OnChangeDisplayName);
    }

    public override void OnRemove()
    {
        onChangeDisplayNameSignal.RemoveListener(OnChangeDisplayName);
    }

    void OnDestroy()
    {
        OnRemove();
    }

    void OnChangeDisplayName(ISFSObject obj)
    {
        view.SendSelectLeader();
    }
}
