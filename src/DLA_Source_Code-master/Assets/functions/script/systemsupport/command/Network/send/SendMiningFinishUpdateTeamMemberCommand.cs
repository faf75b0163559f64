/*
 * Sends a mining team's current hero ids, copied from UserTeam, after caching the team id. The
 * request goes out only when the team maps to a mine.
 */
using System;
using System.Collections.Generic;
using rot.net;
using rot.main.user.hero;
using strange.extensions.command.impl;
using drataTo.Core.Code.Utils;
using drataTo.Utils.Core;

namespace rot.command.Network.send
{
	public class SendMiningFinishUpdateTeamMemberCommand : Command
	{
		[Inject]
		public Purpose teamID { get;set;}	

		[Inject]
		public CacheServerRequestData cacheServerRequestData { get; set; }

		[Inject]
		public rot.net.ROTConnector connector { get;set;}

		public override void Execute ()
		{
			cacheServerRequestData.SetMiningFinishUpdateRequest(teamID);
			TeamData teamData = Service.Get<UserTeam>().GetTeamData(teamID);
			int[] heroIds = teamData.team.ToArray();
			int mineId = GetMineId();
			// The team id has already been cached even when mineId is -1 and nothing is sent.
			if(mineId != -1)
				connector.SendMiningFinishUpdateTeamMemberRequest(mineId,heroIds);
		}

		/// <summary>
		/// Returns the team's index among the four mining purposes; for example, MINING_3 gives 2
		/// and any other purpose gives -1.
		/// </summary>
		int  GetMineId()
		{
			Purpose[] purposes = { Purpose.MINING_1,  Purpose.MINING_2, Purpose.MINING_3, Purpose.MINING_4
			};
			var miningTeam = new List<Purpose>(purposes);
			return miningTeam.IndexOf(teamID);
		}
	}
}
