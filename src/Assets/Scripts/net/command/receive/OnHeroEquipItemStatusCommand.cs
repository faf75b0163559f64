/*
 * On a failed equip, shows the localized error. When that popup completes, it sends the same
 * tutorial key as the success path, so the tutorial gets the equip response either way.
 */
using drataTo.Utils.Core;
using rot.main.datamanager;

public class OnHeroEquipItemStatusCommand : strange.extensions.command.impl.Command
{
    [Inject]
    public RecNotifyApiStatus status { get; set; }

    public override void Execute()
    {
        EventDelegate.Callback onCompleted = () =>
        {
            Service.Get<TutorialManager>().Dispatch(TutorialKey.EQUIP_EQUIPMENT_RESPONSE);
        };

        EventDelegate onCompletedEvent = new EventDelegate(onCompleted);

        Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(
            Localization.Get(status.statusCode.ToString()), 
            LocalizationText.OK_UPCASE,
            onCompletedEvent
        ));
    }
}
