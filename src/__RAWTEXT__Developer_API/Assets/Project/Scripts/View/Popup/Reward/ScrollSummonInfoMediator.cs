/*
 * Hides the injected scroll summon info popup whenever the scroll-summoning signal fires. The
 * listener is added in OnRegister and removed in OnRemove, and OnDestroy also calls OnRemove.
 */
using rot.main.datamanager;

using Sfs2X.Entities.Data;

using strange.extensions.mediation.impl;

using UnityEngine;

public class ScrollSummonInfoMediator : Mediator
{
    [Inject]
    public ScrollSummonInfoPopup view { set; get; }

    [Inject]
    public OnScrollSummoningSignal onScrollSummoningSignal { set; get; }

    public override void OnRegister()
    {
        onScrollSummoningSignal.AddListener(Hide);
    }

    public override void OnRemove()
    {
        onScrollSummoningSignal.RemoveListener(Hide);
    }

    void OnDestroy()
    {
        OnRemove();
    }

    void Hide(ISFSObject obj)
    {
        view.Hide();
    }
}
