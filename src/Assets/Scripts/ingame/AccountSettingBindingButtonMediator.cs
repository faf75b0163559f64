/*
 * Connects the binding button view to the binding-success signal so the view rechecks its data
 * after a successful binding, and disconnects it again when the mediator is removed or destroyed.
 */
using UnityEngine;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.signals;

public class AccountSettingBindingButtonMediator : strange.extensions.mediation.impl.Mediator
{

    [Inject] public AccountSettingBindingButton view { get; set; }

    [Inject] public OnBindingSuccessSignal onBindingSuccessSignal { get; set; }

    public override void OnRegister()
    {
        onBindingSuccessSignal.AddListener(view.CheckData);
    }
    public override void OnRemove()
    {
        onBindingSuccessSignal.RemoveListener(view.CheckData);
    }

    void OnDestroy()
    {
        OnRemove();
    }
}
