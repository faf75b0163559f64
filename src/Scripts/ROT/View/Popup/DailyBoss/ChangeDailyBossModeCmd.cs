using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.main.dailyboss;
using rot.main.datamanager;
using strange.extensions.command.impl;

namespace rot.command.dailyboss
{
	// A challenge chosen: the screen follows it, and its difficulty becomes the one last entered in it (else the
	// highest the player has unlocked); a difficulty without a dungeon is not chosen.
	public class ChangeDailyBossModeCmd : Command
	{
		[Inject]
		public DailyBossMode mode { get; set; }

		[Inject]
		public OnChangeDailyBossModeSgnal onChangeDailyBossModeSignal { get; set; }

		public override void Execute()
		{
			DailyBossDataManager manager = Service.Get<DailyBossDataManager>();
			manager.DailyBossModeSelected = mode;
			onChangeDailyBossModeSignal.Dispatch(mode);
			Service.Get<SignalManager>().changeDailyBossDifficultySignal.Dispatch(GetDifficulty(manager));
		}

		private DailyBossDifficulty GetDifficulty(DailyBossDataManager manager)
		{
			DailyBossData data = Service.Get<UserData>().dailyBossData;
			Challenge challenge = data != null && data.challenges != null ? data.GetCChallenge(mode) : null;
			int level = Service.Get<UserData>().GetLevel();
			DailyBossDifficulty highest = DailyBossDifficulty.ONE;
			foreach (DailyBossDifficulty difficulty in System.Enum.GetValues(typeof(DailyBossDifficulty)))
			{
				if (manager.GetDailyBossDifficultyConfig(difficulty).unlockLevel > level || manager.GetDungeonId(mode, difficulty) == 0)
				{
					continue;
				}
				if (challenge != null && manager.GetDungeonId(mode, difficulty) == challenge.lastEnterDungeonId)
				{
					return difficulty;
				}
				highest = difficulty;
			}
			return highest;
		}
	}
}
