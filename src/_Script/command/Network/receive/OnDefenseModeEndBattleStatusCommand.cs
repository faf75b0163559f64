using rot.main.datamanager;
using drataTo.Utils.Core;

namespace rot.command.Network.receive
{
	// The server refused the request: log the status and show its localized code.
	public class OnDefenseModeEndBattleStatusCommand : strange.extensions.command.impl.Command
	{
		[Inject]
		public RecNotifyApiStatus status { get; set; }

		public override void Execute()
		{
			GameLog.NetworkApiStatusLog(status);
			Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(Localization.Get(status.statusCode.ToString()), LocalizationText.OK, null, ErrorPopupPriority.DEFAULT));
		}
	}
}
