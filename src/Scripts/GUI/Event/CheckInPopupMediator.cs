/*
 * Refreshes the check-in popup's claimed-gift count whenever the gift status signal fires. The
 * listener is added on register and removed on remove or when the object is destroyed.
 */
using drataTo.Utils.Core;
using rot.main.signals;
using rot.main.signals.gameEvent;
using strange.extensions.mediation.impl;
using UnityEngine;

public class CheckInPopupMediator : Mediator
{
    [Inject]
    public CheckInPopup view { get; set; }

    [Inject]
    public UpdateSigninGiftStatusSignal OnUpdateSigninGiftStatusSignal { get; set; }

    public override void OnRegister()
    {
        OnUpdateSigninGiftStatusSignal.AddListener(OnClaimCheckInGift);
    }

    public override void OnRemove()
    {
        OnUpdateSigninGiftStatusSignal.RemoveListener(OnClaimCheckInGift);
    }

    void OnDestroy()
    {
        OnRemove();
    }

    void OnClaimCheckInGift()
    {
        view.ShowData();
    }

}
