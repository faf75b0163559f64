/*
 * Dismisses a hero from a team. The command caches the SendHeroDismissObject, logs its team and
 * hero id, and hands the whole object to the connector. Alongside the hero id and team, the object
 * carries onSuccess and onFailure EventDelegates.
 */
using rot.net;
using UnityEngine;
using strange.extensions.command.impl;

public class SendHeroDismissCommand : Command
{
	[Inject]
	public SendHeroDismissObject heroDismissObj { get; set; }


	[Inject]
	public rot.net.ROTConnector connector { get; set; }

	[Inject]
	public CacheServerRequestData cacheServerRequestData { get; set; }

	public override void Execute()
	{ 
		cacheServerRequestData.SetHeroDismissRequest(heroDismissObj);
		DLog.Log("Dismiss hero in Team: " + heroDismissObj.teamToDismiss + " collectID: " + heroDismissObj.collectedHeroId);
		connector.SendHeroDismissRequest(heroDismissObj);

	}
}
public class SendHeroDismissObject
{
	public int collectedHeroId;
	public Purpose teamToDismiss;
	public EventDelegate onSuccess;
	public EventDelegate onFailure;
	public SendHeroDismissObject(int collectedHeroId, Purpose teamToDismiss, EventDelegate onSuccess = null, EventDelegate onFailure =null)
	{
		this.collectedHeroId = collectedHeroId;
		this.teamToDismiss = teamToDismiss;
		// A null callback is replaced with an empty EventDelegate, so neither callback field is
		// null after construction.
		this.onSuccess = onSuccess == null ? new EventDelegate() : onSuccess;
		this.onFailure = onFailure == null ? new EventDelegate() : onFailure;
	}
}
