/*
 * Wires EnhanceView to the material and view update signals and clears the enhance materials when
 * multi-sell starts. It hides the enhance screen as soon as it registers, so the screen appears
 * only when something activates it. ClearMaterial ignores the collect type and dispatches
 * resetEnhanceMaterialSignal, which EnhanceExpMediator routes to EnhanceExpView.Show. Listeners
 * are removed in OnRemove, which OnDestroy also calls.
 */
using rot.main.view;
using rot.main.signals;
using rot.main.datamanager;
using drataTo.Utils.Core;
using strange.extensions.mediation.impl;

public class EnhanceMediator : Mediator
{
	[Inject]
	public EnhanceView view { get; set; }

    [Inject]
    public UpdateEnhanceMaterialViewSignal updateEnhanceMaterialViewSignal { get; set; }

    [Inject]
    public UpdateEnhanceViewSignal updateEnhanceViewSignal { get; set; }

    [Inject]
    public StartMultiSellSignal startMultiSellSignal { get; set; }

    [Inject]
    public OnEnhanceResponseSignal onEnhanceResponseSignal { get; set; }

    public override void OnRegister()
    {
        updateEnhanceMaterialViewSignal.AddListener(view.UpdateMaterialView);
        updateEnhanceViewSignal.AddListener(view.UpdateInfo);
        startMultiSellSignal.AddListener(ClearMaterial);

        NGUITools.SetActive(this.gameObject, false);
    }

	public override void OnRemove()
	{
	    updateEnhanceMaterialViewSignal.RemoveListener(view.UpdateMaterialView);
        updateEnhanceViewSignal.RemoveListener(view.UpdateInfo);
        startMultiSellSignal.RemoveListener(ClearMaterial);
	}

    void OnDestroy()
    {
        OnRemove();
    }

    void ClearMaterial(CollectType type)
    {
        Service.Get<SignalManager>().resetEnhanceMaterialSignal.Dispatch();
    }
}
