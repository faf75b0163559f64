using System.Collections.Generic;

namespace Assets.Scripts.net.model.userdata
{
	// The player's guild state as the server sends it: the guild joined, check-ins, donations and sent joining requests.
	public class UserGuildData
	{
		public int guildId = -1;
		public Guild joinedGuild;
		public int checkInOfDay;
		public int donatedCoin;
		public int scenarioBossFightsOfDay;
		public string guildMasterPromotionTimeInSeconds = "0";
		public List<GuildJoiningRequest> joiningRequests = new List<GuildJoiningRequest>();
		public List<BaseActionLog> newLogs = new List<BaseActionLog>();

		public void AddRequest(GuildJoiningRequest request)
		{
			joiningRequests.Add(request);
		}

		public void RemoveRequest(string requestId)
		{
			joiningRequests.RemoveAll(r => r.requestId == requestId);
		}

		public GuildJoiningRequest[] GetListGuildJoiningRequestsPending()
		{
			return joiningRequests.ToArray();
		}

		public void AddNewLog(BaseActionLog log, bool isNew)
		{
			if (isNew)
			{
				newLogs.Add(log);
			}
		}
	}
}
