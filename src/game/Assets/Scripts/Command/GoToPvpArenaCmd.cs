using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.command.impl;

namespace rot.command
{
	// After the loading screen opened for the arena battle (the teams are kept in GameStaticData.startPvPParameter):
	// the arena's team popup is closed behind it.
	public class GoToPvpArenaCmd : Command
	{
		[Inject]
		public string sceneName { get; set; }

		public override void Execute()
		{
			GameLog.Log("go to pvp arena " + sceneName);
			Service.Get<SignalManager>().hideArenaFormationPopupSignal.Dispatch();
		}
	}
}
