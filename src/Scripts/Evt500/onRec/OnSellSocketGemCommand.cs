/*
 * Applies a socket gem sale reply. Each sold gem's price is looked up by grade and summed, and
 * each gem is removed from the collection. The sum is then sent with the server's gold total, and
 * the sell sound plays last.
 */
using drataTo.Utils.Core;
using LitJson2;
using rot.main.datamanager;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;
using UtilsLib.Logic;

namespace rot.command.Network.receive {

    public class OnSellSocketGemCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog("[raw] SellSocketGem", obj);

			long currentGold = obj.GetLong("cg");
			int[] soldSocketGemIDs = obj.GetIntArray("ssgci");
            GameLog.Log(string.Format("current gold {0} sold socket gem collected ids {1}",
                currentGold, JsonMapper.ToJson(soldSocketGemIDs)));

            UserCollectData userCollectData = Service.Get<UserCollectData>();
            int receivedGold = 0;
            for (int i = 0; i < soldSocketGemIDs.Length; i++)
            {
                int collectedID = soldSocketGemIDs[i];
                GemCollectData data = userCollectData.GetGemCollectData(collectedID);
                // The price is read from the gem's data before the gem is removed. For example,
                // two gems whose grades sell for 40 and 60 give 100.
                receivedGold += Service.Get<ConfigManager>().GetGemConfig().GetGemPrice(data.GetData().stats.grade).sellPrice;
                userCollectData.RemoveSocketGem(collectedID, true);
            }
            Service.Get<SignalManager>().userSyncGoldSignal.Dispatch(new UserSyncGoldParameter(receivedGold, (int)currentGold, Reasons.SELL_SOCKET_GEM, 0));

            SoundManager.Get().PlaySfx(UISfx.SELL_SUCCESS, false, false);
        }
    }
}
