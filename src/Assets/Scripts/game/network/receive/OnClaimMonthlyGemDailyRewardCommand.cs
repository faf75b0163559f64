/*
 * Logs the monthly gem daily reward reply and reads its currentGem and dailyGem fields; no user
 * data or UI is changed here.
 */
using drataTo.Utils.Core;
using rot.main.datamanager;
using Sfs2X.Entities.Data;

namespace rot.command.Network.receive
{
    public class OnClaimMonthlyGemDailyRewardCommand : strange.extensions.command.impl.Command
    {
        [Inject] public ISFSObject obj { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog("claim monthly gem daily reward", obj);

            int currentGem = obj.GetInt("currentGem");
            int dailyGem = obj.GetInt("dailyGem");
        }
    }
}
