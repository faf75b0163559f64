using drataTo.Utils.Core;
using rot.main.datamanager;

namespace rot.command
{
	// Before a dungeon (or its raid) starts: a dungeon may be cleared only so many times a day (WorldMapTools gives the
	// most for its mode). Below that the action goes on; at it the player is told the dungeon reached its most.
	public class ValidateDungeonEnterCountCmd : strange.extensions.command.impl.Command
	{
		[Inject]
		public int dungeonId { get; set; }

		[Inject]
		public EventDelegate onValid { get; set; }

		public override void Execute()
		{
			DungeonInfo dungeon = Service.Get<ConfigManager>().GetDungeonConfig().GetDungeon(dungeonId);
			int enterCount = Service.Get<WorldMapData>().GetEnterCount(dungeonId);
			if (dungeon == null || enterCount < WorldMapTools.GetClearDungeonMax(dungeon.mode))
			{
				if (onValid != null)
					onValid.Execute();
				return;
			}
			Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(LocalizationText.DUNGEON_REACHED_MAX, LocalizationText.OK));
		}
	}
}
