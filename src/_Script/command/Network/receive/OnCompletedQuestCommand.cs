using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
	// The server reports main quests the player has just completed: add the ones not yet known.
	public class OnCompletedQuestCommand : Command
	{
		[Inject]
		public ISFSObject obj { get; set; }

		public override void Execute()
		{
			GameLog.NetworkPacketLog(CmdId.COMPLETED_QUESTS.ToString(), obj);
			int[] completed = obj.GetIntArray("completedQuests");
			rot.net.MainQuestData mainQuestData = Service.Get<UserData>().mainQuestData;
			for (int i = 0; completed != null && i < completed.Length; i++)
			{
				if (mainQuestData.completedQuests == null || System.Array.IndexOf(mainQuestData.completedQuests, completed[i]) < 0)
				{
					mainQuestData.AddCompletedQuest(completed[i]);
				}
			}
		}
	}
}
