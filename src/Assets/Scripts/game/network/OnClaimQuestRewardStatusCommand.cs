/*
 * Command that receives an injected API status for a quest reward claim; its Execute body is
 * empty.
 */
using drataTo.Utils.Core;
using Sfs2X.Entities.Data;
using rot.main.view;
using rot.main.datamanager;

namespace rot.command.Network.receive
{
	public class OnClaimQuestRewardStatusCommand : strange.extensions.command.impl.Command
	{
		[Inject] public RecNotifyApiStatus status {get;set;}

		public override void Execute ()
		{

		}
	}
}
