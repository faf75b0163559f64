using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.command.impl;

// The popup notify queue's turn for the secret shop that just opened: ask whether to visit it; either way the queue
// goes on (leaving for the shop breaks it).
public class ShowSecretShopAppearNotiCmd : Command
{
	[Inject]
	public ShowPopupNotifyParameter parameter { get; set; }

	public override void Execute()
	{
		ShowPopupNotifyParameter p = parameter;
		EventDelegate onVisit = new EventDelegate(() =>
		{
			p.onBreakQueue.Execute();
			Service.Get<SignalManager>().showSecretShopPopupSignal.Dispatch();
		});
		Service.Get<SignalManager>().showConfirmPopupSignal.Dispatch(new ConfirmPopupParameter(string.Empty,
			LocalizationText.NOTI_SECRET_SHOP_OPENED, p.onContinueQueue, onVisit));
	}
}
