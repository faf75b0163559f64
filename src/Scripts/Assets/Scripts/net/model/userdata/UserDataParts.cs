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

	public class AnalyticsData
	{
		public int arenaFightCountOfDay;
		public int goddess;
	}
}
