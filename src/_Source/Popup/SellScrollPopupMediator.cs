/*
 * Connects the sell popup to the sell-success signal: OnRegister adds the view's
 * OnSellScrollSuccess as a listener, and OnRemove, which OnDestroy also runs, removes it.
 */
using strange.extensions.mediation.impl;
using rot.main.datamanager;
using rot.main.signals;

public class SellScrollPopupMediator : Mediator
{
    [Inject]
    public SellScrollPopup view { get; set; }

    [Inject]
    public OnSellScrollSuccessSignal onSellScrollSuccessSignal { get; set; }

    public override void OnRegister()
    {
        onSellScrollSuccessSignal.AddListener(view.OnSellScrollSuccess);
    }

    public override void OnRemove()
    {
        onSellScrollSuccessSignal.RemoveListener(view.OnSellScrollSuccess);
    }

    void OnDestroy()
    {
        OnRemove();
    }
}
