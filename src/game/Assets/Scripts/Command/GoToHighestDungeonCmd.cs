using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.command.impl;

// Takes the player to the last dungeon opened in the mode (normal or elite): the world map switches to the mode and
// the dungeon's info pops up.
public class GoToHighestDungeonCmd : Command
{
	[Inject]
	public DungeonMode mode { get; set; }

	public override void Execute()
	{
		SignalManager signals = Service.Get<SignalManager>();
		Service.Get<GameStaticData>().dungeonMode = mode;
		signals.changeScenarioModeSignal.Dispatch(mode);
		ScenarioProgress highest = Service.Get<WorldMapData>().GetHighestUnlockedScenario(mode);
		signals.loadDungeonDataSignal.Dispatch(highest.scenarioId);
		signals.popupDungeonInfoSignal.Dispatch();
	}
}
