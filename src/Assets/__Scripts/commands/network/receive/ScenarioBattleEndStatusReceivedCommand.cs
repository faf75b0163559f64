/*
 * Logs the status the server returns for a scenario-battle-end request and does nothing else.
 */
using rot.net;
using strange.extensions.command.impl;
using UnityEngine;

public class OnScenarioBattleEndStatusReceivedCommand : Command
{
	[Inject]
	public RecNotifyApiStatus status { set; get; }

	public override void Execute()
	{
		GameLog.NetworkApiStatusLog(status);
	}
}
