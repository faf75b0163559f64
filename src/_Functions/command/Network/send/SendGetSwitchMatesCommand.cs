using rot.net.model.send;
using rot.main.datamanager;
using rot.net;
using drataTo.Core.Code.Utils;
using drataTo.Utils.Core;
using strange.extensions.command.impl;
using Assets.Scripts.drataTo.Code.Utils.Extensions;

/// <summary>
/// Asks the injected connector to run SendGetSwitchMates, with no arguments and no caching.
/// </summary>
public class SendGetSwitchMatesCommand : Command
{
	[Inject]
    public ROTConnector connector { get; set;}


	public override void Execute()
	{
		connector.SendGetSwitchMates();
	}
}
