/*
 * Opens the merchant shop by dispatching SignalManager's key-shop popup signal, which carries no
 * arguments.
 */
using drataTo.Utils.Core;
using strange.extensions.command.impl;

public class ShowMerchantShopPopupCmd : Command
{
    [Inject]
    public EventDelegate exitDelegate { get; set;}

    public override void Execute()
    {
        Service.Get<rot.main.datamanager.SignalManager>().showKeyShopPopupSignal.Dispatch();
    }
}
