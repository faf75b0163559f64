using rot.net.model.send;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.signals;
using strange.extensions.command.impl;

// The player confirmed the multi-sell: one sell request for the picked items of the kind being sold, then the
// inventory leaves the sell state.
public class AcceptMultiSellCmd : Command
{
	[Inject]
	public SendEquipmentSellSignal sendEquipmentSellSignal { get; set; }

	[Inject]
	public SendSellHeroRequestSignal sendSellHeroRequestSignal { get; set; }

	public override void Execute()
	{
		MultiSellData data = Service.Get<MultiSellData>();
		int count = data.SellListCount();
		int[] ids = new int[count];
		for (int i = 0; i < count; i++)
		{
			ids[i] = data.GetCollectID(i);
		}
		SignalManager signals = Service.Get<SignalManager>();
		if (count > 0)
		{
			switch (data.GetCollectType())
			{
			case CollectType.EQUIPMENT:
				sendEquipmentSellSignal.Dispatch(ids);
				break;
			case CollectType.HERO:
				sendSellHeroRequestSignal.Dispatch(ids);
				break;
			case CollectType.SOCKET_GEM:
				signals.sendSellSocketGemSignal.Dispatch(new SendSellSocketGem(ids));
				break;
			case CollectType.COMBINE_SCROLL:
				for (int i = 0; i < ids.Length; i++)
				{
					CombineScrollCollectData scroll = Service.Get<UserCollectData>().GetCombineScrollCollectData(ids[i]);
					if (scroll != null && scroll.quantity > 0)
					{
						signals.sendSellScrollSignal.Dispatch(new SendSellScroll(ids[i], scroll.quantity));
					}
				}
				break;
			}
		}
		Service.Get<GameStaticData>().SetCurViewState(ViewState.NONE);
		signals.cancelMultiSellSignal.Dispatch();
	}
}
