using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.signals;
using strange.extensions.command.impl;

// The arena screens switch between the attack team and the defense team.
public class ChangeArenaTeamSelectCmd : Command
{
	[Inject]
	public ArenaTeamType type { get; set; }

	[Inject]
	public OnChangeArenaTeamSelectSignal onChangeArenaTeamSelectSignal { get; set; }

	public override void Execute()
	{
		GameStaticData data = Service.Get<GameStaticData>();
		data.arenaTeamType = type;
		data.heroInfoTeamID = type == ArenaTeamType.ATTACK ? Purpose.ARENA_ATTACK : Purpose.ARENA_DEFENSE;
		onChangeArenaTeamSelectSignal.Dispatch();
	}
}
