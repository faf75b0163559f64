using drataTo.Utils.Core;
using rot.main.datamanager;

namespace rot.reward
{
	// A dungeon was chosen (LoadDungeonDataCmd read it): nothing of the last battle's rewards carries over: no mystic
	// chest until the server's battle start gives this battle's, and the revives start over.
	public class RewardGenerationCmd : strange.extensions.command.impl.Command
	{
		[Inject]
		public int dungeonID { get; set; }

		public override void Execute()
		{
			MysticChestDataManager chests = Service.Get<MysticChestDataManager>();
			if (chests != null)
				chests.Reset();
			DungeonData dungeonData = Service.Get<DungeonData>();
			if (dungeonData != null && dungeonData.CurrentDungeon != null && dungeonData.CurrentDungeon.id == dungeonID)
				dungeonData.reviveTimes = 0;
		}
	}
}
