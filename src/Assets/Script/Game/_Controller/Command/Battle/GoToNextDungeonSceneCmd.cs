using drataTo.Utils.Core;
using rot.main.datamanager;

namespace rot.command
{
	// Moves the dungeon on to its next scene (the first when it starts, CurrentScenes -1): LoadMapCmd then reads that scene's map.
	public class GoToNextDungeonSceneCmd : strange.extensions.command.impl.Command
	{
		public override void Execute()
		{
			DungeonData dungeonData = Service.Get<DungeonData>();
			if (dungeonData.CurrentScenes < dungeonData.scenes.Length - 1)
			{
				dungeonData.CurrentScenes++;
			}
		}
	}
}
