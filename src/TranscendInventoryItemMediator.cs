/*
 * Ties a transcend inventory item to UpdateTranscendMaterialViewSignal. OnRegister adds the view's
 * UpdateData as a listener and OnRemove takes it off, and OnDestroy calls OnRemove so a destroyed
 * item stops receiving the signal.
 */
using strange.extensions.mediation.impl;
using rot.main.signals;
using strange.extensions.signal.impl;

public class TranscendInventoryItemMediator : Mediator
{
    [Inject]
    public TranscendInventoryItemView view { get; set; }

    [Inject]
    public UpdateTranscendMaterialViewSignal updateTranscendMaterialViewSignal { get; set; }


    public override void OnRegister()
    {
        updateTranscendMaterialViewSignal.AddListener(view.UpdateData);
    }

    public override void OnRemove()
    {
        updateTranscendMaterialViewSignal.RemoveListener(view.UpdateData);
    }

    void OnDestroy()
    {
        OnRemove();
    }
}
