/*
 * Adds a collected hero to a team position. The command caches the SendHeroAddObject, logs it,
 * raises the input-blocking popup, and then sends the hero id, position and team to the connector.
 * SendHeroAddObject is a plain holder for those three values.
 */
using rot.net;
using strange.extensions.command.impl;
using drataTo.Core.Code.Utils;
using drataTo.Utils.Core;

public class SendHeroAddCommand : Command
{

	[Inject]
	public SendHeroAddObject heroAddObj { get; set; }

	[Inject]
	public rot.net.ROTConnector connector { get; set; }
	[Inject]
	public CacheServerRequestData cacheServerRequestData { get; set; }

	public override void Execute()
	{
		cacheServerRequestData.SetHeroAddRequest(heroAddObj);
		GameLog.Log("Add Hero To Team: "  + heroAddObj.teamToAdd + "  collectID: " + heroAddObj.collectedHeroId +" positionADD: " + heroAddObj.positionToAdd);
		Service.Get<rot.main.datamanager.SignalManager>().showBlockInputPopupSignal.Dispatch(new EventDelegate());
		// The team is passed as the underlying int value of its Purpose.
		connector.SendHeroAddRequest(heroAddObj.collectedHeroId, heroAddObj.positionToAdd, (int)heroAddObj.teamToAdd);
	}

}

public class SendHeroAddObject
{
	public int collectedHeroId;
	public int positionToAdd;
	public Purpose teamToAdd;

	public SendHeroAddObject(int collectedHeroId, int positionToAdd, Purpose teamToAdd)
	{
		this.collectedHeroId = collectedHeroId;
		this.positionToAdd = positionToAdd;
		this.teamToAdd = teamToAdd;
	}
}
