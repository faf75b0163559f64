/*
 * Logs the injected config name, then asks the connector to send a download request for that
 * config.
 */
using strange.extensions.command.impl;
using rot.net;

public class SendDownloadConfigRequestCommand : Command
{
	[Inject]
	public string configName {get; set;}

	[Inject]
	public ROTConnector connector {get; set;}


	public override void Execute ()
	{
		GameLog.Log("Send downloadconfig: " + configName);
		connector.SendDownloadRequest(configName);
	}
}
