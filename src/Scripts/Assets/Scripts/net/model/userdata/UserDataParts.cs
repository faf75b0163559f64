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

		// What the tutorial's preparation step gave the player of a kind (null when it gave nothing yet).
		public rot.net.model.TutorialReceivedStuff GetReceivedStuff(rot.net.model.PreparationDataType type, int fromStep)
		{
			for (int i = 0; i < receivedStuffs.Count; i++)
			{
				if (receivedStuffs[i].preparationDataType == type && receivedStuffs[i].fromStep == fromStep)
				{
					return receivedStuffs[i];
				}
			}
			return null;
		}
	}

	public class PvpData
	{
		public int currentRank = -1;
		public int winCount;
		public int loseCount;
		public PvpRecord[] pvpRecords = new PvpRecord[0];
	}

	public class AnalyticsData
	{
		public int arenaFightCountOfDay;
		public GoddessAnalyticsData goddess = new GoddessAnalyticsData();
	}
}
