using System.Collections.Generic;
using Assets.Scripts.net.model.userdata;

namespace rot.net
{
	// Parts of the server's user data.
	public class TutorialData
	{
		public int[] progress = new int[0];
		public List<rot.net.model.TutorialReceivedStuff> receivedStuffs = new List<rot.net.model.TutorialReceivedStuff>();

		public void AddTutorialRecieved(rot.net.model.TutorialReceivedStuff stuff)
		{
			receivedStuffs.Add(stuff);
		}
	}

	public class PvpData
	{
		public int currentRank = -1;
		public int winCount;
		public int loseCount;
		public PvpRecord[] pvpRecords = new PvpRecord[0];
	}

	public class UserGuildData
	{
		public int guildId = -1;
		public Guild joinedGuild;
		public int checkInOfDay;
		public long donatedCoin;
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

	public class AnalyticsData
	{
		public int arenaFightCountOfDay;
		public int goddess;
	}

	public class SlotMachineData
	{
		public int luckyCoin;
		public int sessionsCountOfDay;
		public int freeSpinRemainingOfDay;

		public int GetLuckyCoin()
		{
			return luckyCoin;
		}

		public void AddLuckyCoin(int quantity)
		{
			luckyCoin += quantity;
		}
	}

	public class SecondVipData
	{
		public int level;
		public int point;
		public int dailyCheckInCount;
	}

	public class VipPrivileges
	{
		public int maxDungeonKeyPurchase;
		public int maxPvpKeyPurchase;
		public int maxTowerKeyPurchase;
		public int maxRaidTicketPurchase;
		public int maxDungeonRetryTime;
		public int maxOfflineSlot;
		public int luckyCoinMaxBuyTimePerDay;
		public int heroPapers;
		public int goldMountain;
	}
}
