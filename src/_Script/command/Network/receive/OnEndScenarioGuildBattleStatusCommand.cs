/*
 * Logs the injected status, then shows an error popup with an upper-case OK. Its text is the
 * localized status-code string formatted with status.additionalData as argument {0}, so the server
 * can fill a value into the message.
 */
using rot.main.signals;
using Sfs2X.Entities.Data;
using rot.main.datamanager;
using drataTo.Utils.Core;
using rot.config;

namespace rot.command.Network.receive
{
	public class OnEndScenarioGuildBattleStatusCommand : strange.extensions.command.impl.Command
	{
		[Inject]
		public RecNotifyApiStatus status{ get; set; }

		public override void Execute ()
		{
			GameLog.NetworkApiStatusLog (status);
			string msg = string.Format (Localization.Get (status.statusCode.ToString ()), status.additionalData);
			Service.Get<SignalManager> ().showErrorPopupSignal.Dispatch (new ErrorPopupParameter (msg, LocalizationText.OK_UPCASE, null, ErrorPopupPriority.DEFAULT));
		}
	}
}
