/*
 * Receives an injected API status for a quest serial reward claim; Execute does nothing with it.
 */
using drataTo.Utils.Core;
using Sfs2X.Entities.Data;
using rot.main.view;

namespace rot.command.Network.receive
{
	public class OnClaimQuestSerialRewardStatusCommand : strange.extensions.command.impl.Command
	{
		[Inject] public RecNotifyApiStatus status {get;set;}

		public override void Execute ()
		{

		}
	}
}
