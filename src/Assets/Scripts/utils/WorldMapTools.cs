using drataTo.Utils.Core;
using rot.main.datamanager;

// The world map: going back to it, and how often a day a dungeon may be cleared.
public static class WorldMapTools
{
	// Elite dungeons may be cleared three times a day; the others have no limit.
	public const int ELITE_CLEAR_MAX = 3;

	public static int GetClearDungeonMax(DungeonMode mode)
	{
		return mode == DungeonMode.ELITE ? ELITE_CLEAR_MAX : int.MaxValue;
	}

	public static void BackToWorldMap()
	{
		Service.Get<SignalManager>().loadSceneWordMapSignal.Dispatch();
	}
}
