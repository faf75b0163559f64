using drataTo.Utils.Core;
using rot.config;
using rot.main.datamanager;
using rot.net.model.send;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;
using strange.extensions.signal.impl;

// Asks whether to buy a combine scroll of a shop at its price; on yes the purchase is sent and the shop's response
// signal answers it.
public class ShowCombineScrollBuyConfirmPopupCmd : Command
{
	[Inject]
	public ShopItemProductInfo product { get; set; }

	[Inject]
	public Signal<ISFSObject> respondSignal { get; set; }

	public override void Execute()
	{
		ShopItemProductInfo data = product;
		Signal<ISFSObject> signal = respondSignal;
		EventDelegate onYes = new EventDelegate(() =>
		{
			WaitResponseShopData.Instance.signal = signal;
			WaitResponseShopData.Instance.cookie = data.id;
			Service.Get<GameStaticData>().currentFeatureTracking = Reasons.SHOP_CHEST;
			Service.Get<SignalManager>().sendBuyItemSignal.Dispatch(new SendBuyItem(data.id, string.Empty));
		});
		string content = Localization.Get(data.name) + "\n" + Utils.GetShopItemPriceWithIcon(data);
		Service.Get<SignalManager>().showConfirmPopupSignal.Dispatch(new ConfirmPopupParameter(string.Empty, content, null, onYes));
	}
}
