using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.signals;
using strange.extensions.command.impl;

// Multi-sell starts for one kind of item: a new list (the picks stay when the sell confirm was cancelled, which
// comes back here), and the mask over the inventory.
public class StartMultiSellCmd : Command
{
	[Inject]
	public CollectType collectType { get; set; }

	public override void Execute()
	{
		MultiSellData data = Service.Get<MultiSellData>();
		if (data.SellListCount() == 0 || data.GetCollectType() != collectType)
		{
			data.NewSellList(collectType);
		}
		Service.Get<GameStaticData>().SetCurViewState(ViewState.MULTI_SELL);
		Service.Get<SignalManager>().showSellItemMaskPopupSignal.Dispatch(collectType);
	}
}
