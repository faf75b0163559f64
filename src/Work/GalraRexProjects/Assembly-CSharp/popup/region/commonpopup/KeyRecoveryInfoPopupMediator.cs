/*
 * Hides the key recovery info popup whenever HideKeyRecoveryInfoPopupSignal fires. It subscribes
 * on register and unsubscribes on remove. OnDestroy also calls OnRemove so the listener is dropped
 * when the object is destroyed.
 */
using UnityEngine;


using strange.extensions.mediation.impl;
using drataTo.Utils.Core;
using rot.main.signals;

public class KeyRecoveryInfoPopupMediator : Mediator
{
    [Inject]
    public KeyRecoveryInfoPopup view { get; set; }

    [Inject]
    public HideKeyRecoveryInfoPopupSignal hideKeyRecoveryInfoPopupSignal { get; set; }

    public override void OnRegister()
    {
        hideKeyRecoveryInfoPopupSignal.AddListener(view.Hide);
    }

    public override void OnRemove()
    {
        hideKeyRecoveryInfoPopupSignal.RemoveListener(view.Hide);
    }

    private void OnDestroy()
    {
        OnRemove();
    }
}
