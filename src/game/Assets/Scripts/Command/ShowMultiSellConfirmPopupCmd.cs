/*
 * Asks the user to confirm a multi-sell. Instead of loading a popup itself, it dispatches a
 * confirm-popup request through SignalManager. The message shows the sell count and sell price
 * from MultiSellData.
 */
using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.command.impl;
using strange.extensions.signal.impl;

public class ShowMultiSellConfirmPopupCmd : Command {

    public override void Execute()
    {
        MultiSellData multiSellData = Service.Get<MultiSellData>();

        // Confirm dispatches the accept signal. Cancel restarts multi-sell, and its lambda reads
        // the collect type when it fires, not when it is built.
        EventDelegate confirm = new EventDelegate(() =>
        {
            Service.Get<SignalManager>().acceptMultiSellSignal.Dispatch();
        });

        EventDelegate cancel = new EventDelegate(() =>
        {
            Service.Get<SignalManager>().startMultiSellSignal.Dispatch(multiSellData.GetCollectType());
        });

        int sellListCount = multiSellData.SellListCount();
        int sellPrice = multiSellData.GetSellPrice();
        // EQUIPMENT uses the equipment text and every other collect type uses the hero text. Both
        // are formatted with the count first and the price second, e.g. 3 and 150.
        string labelContent = string.Format(multiSellData.GetCollectType() == CollectType.EQUIPMENT ?
                                                LocalizationText.SELL_MULTI_EQUIPMENT : LocalizationText.SELL_MULTI_HERO, sellListCount, sellPrice);

        Service.Get<SignalManager>().showConfirmPopupSignal.Dispatch(
            new ConfirmPopupParameter(string.Empty, labelContent, cancel, confirm, null, null));
        
    }

    
}
