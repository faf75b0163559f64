using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

// The server's echo of a SYVOTO_TEST message.
public class receiveSyvotoCmd : Command
{
	[Inject]
	public ISFSObject obj { get; set; }

	public override void Execute()
	{
		GameLog.NetworkPacketLog("syvoto test", obj);
	}
}
