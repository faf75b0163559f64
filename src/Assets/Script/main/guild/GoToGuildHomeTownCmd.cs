// Goes back from the guild map to the guild's home town through the loading screen.
using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.command.impl;

namespace rot.main.guild
{
	public class GoToGuildHomeTownCmd : Command
	{
		public const string SCENE = "GuildHomeTown";

		public override void Execute()
		{
			Service.Get<SignalManager>().openLoadingScreenSignal.Dispatch(SCENE);
		}
	}
}
