using rot.main.signals;
using strange.extensions.mediation.impl;

// The mediator of a hero-and-item inventory card: when multi-sell starts or is cancelled the card shows itself again,
// so that its overlays (selected for sale, locked) follow the view state.
public abstract class AbsHeroAndItemInventoryItemMediator : Mediator
{
	[Inject]
	public StartMultiSellSignal startMultiSellSignal { get; set; }

	[Inject]
	public CancelMultiSellSignal cancelMultiSellSignal { get; set; }

	protected abstract NormalInventoryItemView GetView();

	public override void OnRegister()
	{
		startMultiSellSignal.AddListener(OnStartMultiSell);
		cancelMultiSellSignal.AddListener(Refresh);
	}

	public override void OnRemove()
	{
		startMultiSellSignal.RemoveListener(OnStartMultiSell);
		cancelMultiSellSignal.RemoveListener(Refresh);
	}

	private void OnStartMultiSell(CollectType collectType)
	{
		Refresh();
	}

	private void Refresh()
	{
		NormalInventoryItemView view = GetView();
		if (view != null && view.collectData != null && NGUITools.GetActive(view.gameObject))
		{
			view.RefreshView();
		}
	}
}
