namespace rot.net
{
	// One of the player's mines as the server sends it: the team digging it, the session's duration and start,
	// and the gold and gem produced and robbed so far.
	public class Mine
	{
		public enum Progress
		{
			New = 0,
			Ongoing = 1,
			Completed = 2
		}

		public enum State
		{
			Locked = 0,
			Unlocked = 1
		}

		public int id;
		public string sessionId = string.Empty;
		public Purpose teamId;
		public int durationConfigId;
		public string startMiningTime = "0";
		public int miningGold;
		public int miningGem;
		public int robbedGold;
		public int robbedGem;
		public int progress;
		public int state;

		public Mine()
		{
		}

		public Progress GetProgress()
		{
			return (Progress)progress;
		}

		public void setProgress(Progress value)
		{
			progress = (int)value;
		}

		public void setState(State value)
		{
			state = (int)value;
		}

		public void setTeamId(Purpose value)
		{
			teamId = value;
		}

		public void setDurationConfigId(int value)
		{
			durationConfigId = value;
		}

		public void setStartMiningTime(long value)
		{
			startMiningTime = value.ToString();
		}

		public void setMiningGold(int value)
		{
			miningGold = value;
		}

		public void setMiningGem(int value)
		{
			miningGem = value;
		}
	}

	// A raid on one of the player's mines; reading it (isClaimed) gives mine-attack keys.
	public class MineDefenseRecord
	{
		public int id;
		public bool isClaimed;

		public MineDefenseRecord()
		{
		}
	}
}
