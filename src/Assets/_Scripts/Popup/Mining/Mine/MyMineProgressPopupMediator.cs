/*
 * While registered, forwards ShowMineSelectModeSignal with its mine id to view.ShowMineSelect, and
 * HideMineSelectModeSignal to view.HideMineSelect. OnDestroy also calls OnRemove, so both
 * listeners are dropped when the object goes.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using drataTo.Utils.Core;
using rot.main.datamanager;

public class MyMineProgressPopupMediator : Mediator {
    [Inject]
    public MyMineProgressPopup view { get; set; }

    [Inject]
    public ShowMineSelectModeSignal showMineSelectModeSignal { get; set; }

    [Inject]
    public HideMineSelectModeSignal hideMineSelectModeSignal { get; set; }

    public override void OnRegister()
    {
        showMineSelectModeSignal.AddListener(view.ShowMineSelect);
        hideMineSelectModeSignal.AddListener(view.HideMineSelect);
    }

    public override void OnRemove()
    {
        showMineSelectModeSignal.RemoveListener(view.ShowMineSelect);
        hideMineSelectModeSignal.RemoveListener(view.HideMineSelect);
    }

    private void OnDestroy()
    {
        OnRemove();
    }
}
