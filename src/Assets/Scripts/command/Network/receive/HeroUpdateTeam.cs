/*
 * Completes or fails a team update request through the request object cached when it was sent. On
 * success the team purpose and hero ids are read back from that cached object and applied locally,
 * then Response(null) is called. On failure Response receives the status code as a string, so a
 * null argument marks success.
 */
using UnityEngine;
using Sfs2X.Entities.Data;
using core.drataTo.Network;
using drataTo.Core;
using Assets.Scripts.net.base_send_obj;
using Assets.Scripts.net.base_recv_obj;
using strange.extensions.command.impl;
using drataTo.Utils.Core;
using rot.main.datamanager;
using core.drataTo.GameData;

public class OnHeroUpdateTeamCommand : Command
{
	[Inject]
	public CacheServerRequestData cacheServerRequestData { get; set; }

	public override void Execute()
	{
		var currentTeam = (Purpose)cacheServerRequestData.sendHeroUpdateTeamObject.teamToUpdate;
		var collectedHeroIds = cacheServerRequestData.sendHeroUpdateTeamObject.collectedHeroIds;
		Service.Get<UserTeam>().UpdateTeam(currentTeam, collectedHeroIds);
		cacheServerRequestData.sendHeroUpdateTeamObject.Response(null);

		GameLog.Log("Hero Update Team successfully");
	}
}

public class OnHeroUpdateTeamStatusReceivedCommand : Command
{
	[Inject]
	public RecNotifyApiStatus status { get; set; }

	[Inject]
	public CacheServerRequestData cacheServerRequestData { get; set; }

	public override void Execute()
	{
		GameLog.NetworkApiStatusLog(status);
		cacheServerRequestData.sendHeroUpdateTeamObject.Response(status.statusCode.ToString());
	}
}
