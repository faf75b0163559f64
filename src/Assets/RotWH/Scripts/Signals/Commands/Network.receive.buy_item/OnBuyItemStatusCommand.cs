using Assets.Scripts.net;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.signals;
using rot.net;
using strange.extensions.command.impl;
using System;

namespace rot.command.Network.receive
{
	/// <summary>
	/// - [command] [local] to show message buy item fail .
	/// </summary>
	public class OnBuyItemStatusCommand :Command
	{
		/// <summary>
		/// message.
		/// </summary>
		[Inject]
		public RecNotifyApiStatus status {get;set;}

		/// <summary>
		/// Execute this instance.
		/// </summary>
		public override void Execute ()
		{
            GameLog.NetworkApiStatusLog(this.status);
            // The localized status text is used as a format string. Its first placeholder is
            // filled with additionalData, which is also localized.
            string error = String.Format(Localization.Get(status.statusCode.ToString()), Localization.Get(status.additionalData));
            Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(error, LocalizationText.OK_UPCASE, null, ErrorPopupPriority.DEFAULT));
		}
	}
}
