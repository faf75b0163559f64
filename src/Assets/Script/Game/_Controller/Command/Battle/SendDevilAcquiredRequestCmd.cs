using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.command.impl;

namespace rot.command
{
	// The devil of a tower is summoned from its gathered pieces: the server is asked for the hero.
	public class SendDevilAcquiredRequestCmd : Command
	{
		[Inject]
		public int towerId { get; set; }

		public override void Execute()
		{
			Service.Get<SignalManager>().sendTowerAcquireHeroSignal.Dispatch(towerId);
		}
	}
}
