using drataTo.Utils.Core;
using strange.extensions.command.impl;

// A new battle briefing starts with no switch mate chosen.
public class ResetSelectMateCmd : Command
{
	public override void Execute()
	{
		Service.Get<SwitchMateDataManager>().SetCurrentSelectMate(SwitchMateDataManager.NOT_USE_MATE);
	}
}
