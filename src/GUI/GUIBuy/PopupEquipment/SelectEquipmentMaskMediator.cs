/*
 * Routes both the selected-equipment change and the selected-slot change to the same mask view
 * refresh. Listeners added in OnRegister are removed in OnRemove, and OnDestroy also calls
 * OnRemove, so no handler stays attached once the object is destroyed.
 */
using rot.main.datamanager;
using rot.main.signals;
using rot.net;
using strange.extensions.mediation.impl;

public class SelectEquipmentMaskMediator : Mediator
{
    [Inject]
    public SelectEquipmentMaskView view { get; set; }

    [Inject]
    public OnChangeEquipmentSelectedSignal onChangeEquipmentSelectedSignal { get; set; }

    [Inject]
    public OnChangeEquipmentSlotSelectedSignal onChangeEquipmentSlotSelectedSignal { get; set; }

    public override void OnRegister()
    {
        onChangeEquipmentSelectedSignal.AddListener(view.UpdateData);
        onChangeEquipmentSlotSelectedSignal.AddListener(view.UpdateData);
    }

    public override void OnRemove()
    {
        onChangeEquipmentSelectedSignal.RemoveListener(view.UpdateData);
        onChangeEquipmentSlotSelectedSignal.RemoveListener(view.UpdateData);
    }

    void OnDestroy()
    {
        OnRemove();
    }
}
