/*
 * Keeps the tab view's SetCurrentTower subscribed to ChangeToDTowerSignal while registered, and
 * unsubscribes on removal and on destroy.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

public class ToDTabMediator : Mediator {
    [Inject]
    public ToDTabView view
    {
        get;
        set;
    }
    [Inject]
    public rot.main.signals.ChangeToDTowerSignal changeToDTowerSignal
    {
        get;
        set;
    }

    public override void OnRegister()
    {
        changeToDTowerSignal.AddListener(view.SetCurrentTower);
    }

    public override void OnRemove()
    {
        changeToDTowerSignal.RemoveListener(view.SetCurrentTower);
    }

    void OnDestroy() {
        OnRemove();
    }

}
