// Goes from the guild's home town to the guild map (its boss dungeons) through the loading screen.
using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.command.impl;

namespace rot.main.guild
{
	public class LoadSceneGuildMapCmd : Command
	{
		public const string SCENE = "GuildMap";

		public override void Execute()
		{
			Service.Get<SignalManager>().openLoadingScreenSignal.Dispatch(SCENE);
		}
	}
}
