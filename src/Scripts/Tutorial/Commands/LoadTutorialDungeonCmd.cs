using drataTo.Utils.Core;
using rot.main.datamanager;

namespace rot.command.tutorial
{
	// The tutorial's battle: the tutorial dungeon (off the world map: two scenes of the scenario's map, then the tower's
	// with its boss) is read, the game is in dungeon mode, and the tutorial dungeon's scene opens through the loading
	// screen (its start runs StartTutorialDungeonSignal).
	public class LoadTutorialDungeonCmd : strange.extensions.command.impl.Command
	{
		public const int TUTORIAL_DUNGEON_ID = 9001;
		public const string TUTORIAL_DUNGEON_NODE = "TutorialDungeon";

		public override void Execute()
		{
			SignalManager signals = Service.Get<SignalManager>();
			signals.changeGameModeSignal.Dispatch(GameMode.DUNGEON);
			signals.loadDungeonDataSignal.Dispatch(TUTORIAL_DUNGEON_ID);
			signals.goToNodeSignal.Dispatch(TUTORIAL_DUNGEON_NODE);
		}
	}
}
