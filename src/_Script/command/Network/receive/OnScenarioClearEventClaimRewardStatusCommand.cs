/*
 * Logs the status returned for a scenario-clear-event reward claim and does nothing else.
 */
using rot.net;
using UnityEngine;

namespace rot.command.Network.receive
{
	public class OnScenarioClearEventClaimRewardStatusCommand : strange.extensions.command.impl.Command
	{
		[Inject]
		public RecNotifyApiStatus status { set; get; }

		public override void Execute()
		{
			GameLog.NetworkApiStatusLog(status);
		}
	}
}
