using rot.net;
using strange.extensions.command.impl;

public class SendSyvotoCmd : Command
{
	[Inject]
	public string message { get; set; }

	[Inject]
	public ROTConnector connector { get; set; }

	public override void Execute()
	{
		connector.SendSyvotoMessage(message);
	}
}
