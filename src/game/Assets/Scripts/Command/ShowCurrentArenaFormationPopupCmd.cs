using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.command.impl;

// The arena team now selected (attack or defense) in the arena formation popup, without a fight button.
public class ShowCurrentArenaFormationPopupCmd : Command
{
	public override void Execute()
	{
		GameStaticData data = Service.Get<GameStaticData>();
		Purpose purpose = data.arenaTeamType == ArenaTeamType.ATTACK ? Purpose.ARENA_ATTACK : Purpose.ARENA_DEFENSE;
		data.showArenaFormationParameter = new ShowArenaFormationParameter(purpose, false);
		Service.Get<SignalManager>().showArenaFormationPopupSignal.Dispatch(null);
	}
}
