using drataTo.Utils.Core;
using strange.extensions.command.impl;
using rot.main.datamanager;

namespace rot.command
{
	// Goes to the team editor through the loading screen.
	public class LoadSceneTeamEditorCmd : Command
	{
		public override void Execute()
		{
			Service.Get<SignalManager>().openLoadingScreenSignal.Dispatch(SceneConstants.TEAM_FORMATION);
		}
	}
}
