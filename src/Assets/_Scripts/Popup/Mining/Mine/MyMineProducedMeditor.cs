/*
 * While registered, routes MineProducedUpdateSignal to the produced view's UpdateData. The
 * listener is dropped in OnDestroy as well as in OnRemove.
 */
using UnityEngine;
using drataTo.Utils.Core;
using rot.main.view;
using strange.extensions.mediation.impl;
public class MyMineProducedMeditor : Mediator {
    [Inject]
    public MyMineProducedView view { get; set; }

    [Inject]
    public MineProducedUpdateSignal mineProducedUpdateSignal { get; set; }



    public override void OnRegister()
    {
        mineProducedUpdateSignal.AddListener(view.UpdateData);
    }

    public override void OnRemove()
    {
        mineProducedUpdateSignal.RemoveListener(view.UpdateData);
    }

    private void OnDestroy()
    {
        OnRemove();
    }
}
