/*
 * Swaps heroes between two positions of a team. The command caches the SendHeroSwitchObject, shows
 * the input-blocking popup, and passes the object to the connector. The object holds the team plus
 * the source and destination positions.
 */
using rot.net;
using strange.extensions.command.impl;
using drataTo.Utils.Core;

public class SendHeroSwitchCommand : Command
{
	[Inject]
	public SendHeroSwitchObject heroSwitchObj { get; set; }

	[Inject]
	public rot.net.ROTConnector connector { get; set; }

	[Inject]
	public CacheServerRequestData cacheServerRequestData { get; set; }

	public override void Execute()
	{ 
		cacheServerRequestData.SetHeroSwitchRequest(heroSwitchObj);
		Service.Get<rot.main.datamanager.SignalManager>().showBlockInputPopupSignal.Dispatch(new EventDelegate());
		connector.SendHeroSwitchRequest(heroSwitchObj);
	}
}
public class SendHeroSwitchObject
{
	public Purpose teamToSwitch;
	/// <summary>
	/// The constructor assigns both positions, so these -1 initializers are always overwritten.
	/// </summary>
	public int sourcePos = -1;
	public int destinationPos =-1;
	
	public SendHeroSwitchObject(Purpose teamToSwitch, int sourcePos, int destinationPos)
	{
		this.teamToSwitch = teamToSwitch;
		this.sourcePos =sourcePos;
		this.destinationPos = destinationPos;
	}
}
