/*
 * Updates a team's hero lineup. The whole request object is kept in CacheServerRequestData, but
 * only its collectedHeroIds and teamToUpdate are sent.
 */
using rot.net;
using rot.net.model.send;
using strange.extensions.command.impl;

public class SendHeroUpdateTeamCommand : Command
{
	[Inject]
	public SendHeroUpdateTeamObject request { get; set; }

	[Inject]
	public rot.net.ROTConnector connector { get; set; }

	[Inject]
	public CacheServerRequestData cacheServerRequestData { get; set; }

	public override void Execute()
	{
		cacheServerRequestData.sendHeroUpdateTeamObject = request;
		connector.SendHeroUpdateTeamRequest(request.collectedHeroIds, request.teamToUpdate);
	}
}
