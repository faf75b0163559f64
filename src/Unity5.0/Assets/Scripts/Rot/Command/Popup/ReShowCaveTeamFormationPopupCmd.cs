using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.command.impl;

// Opens the cave team formation again with the team it last showed (after a popup shown over it closed).
public class ReShowCaveTeamFormationPopupCmd : Command
{
	public override void Execute()
	{
		ShowTeamFormationParameter parameter = Service.Get<GameStaticData>().showTeamFormationParameter;
		if (parameter != null)
		{
			Service.Get<SignalManager>().showCaveTeamFormationPopupSignal.Dispatch(parameter);
		}
	}
}
