/*
 * Applies the end of a crusade battle. It reads the result, hero HP, dead heroes, gold, CP,
 * rewards and bingo flag from the packet, then sends main-quest metrics. It writes HP, rewards and
 * dead heroes into CrusadeData, adds the rewards to the inventory and syncs gold and CP. Last, it
 * dispatches the node-result, finish-battle, result-popup and exit-scene signals, then tracks the
 * landing.
 */
using rot.main.signals;
using drataTo.Utils.Core;
using rot.net.model;
using rot.dataManager;
using rot.main.datamanager;
using Sfs2X.Entities.Data;
using rot.net;
using rot.utils;
using rot.config;

namespace rot.command.Network.receive
{
    public class OnEndCrusadeCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public ISFSObject obj { get; set; }
        [Inject] 
        public DisplayResultDataByNodeIdSignal displayDataSignal { get; set; }
        [Inject]
        public AddItemToInventorySignal addToInventorySignal { get; set; }
        [Inject]
        public AnalyticsWrapper aw { get; set; }

        public override void Execute()
        {
            string battleId = obj.GetUtfString("battleId");
            int nodeId = obj.GetInt("nodeId");
            bool isWin = obj.GetBool("result");
            int[] deadHeroes = obj.GetIntArray("deadHeroes");
            ISFSArray heroesStatus = obj.GetSFSArray("heroesStatus");
            OpponentHeroStatus[] heroStatus = new OpponentHeroStatus[heroesStatus.Count];

            for (int i = 0; i < heroesStatus.Count; i++)
            {
                ISFSObject o = heroesStatus.GetSFSObject(i);
                heroStatus[i] = new OpponentHeroStatus(o.GetInt("configId"), o.GetInt("currentHp"));
            }

            long crusadeCoin = obj.GetLong("currentGold");
            int cp = obj.GetInt("currentCp");

            ISFSArray arrayRewards = obj.GetSFSArray("rewards");
            ItemInfo[] rewards = new ItemInfo[arrayRewards.Count];
            for (int i = 0; i < arrayRewards.Count; i++)
            {
                rewards[i] = new ItemInfo(arrayRewards.GetSFSObject(i));
            }

            bool isBingo = obj.GetBool("bingoHit");

            GameLog.NetworkPacketLog("end crusade", obj);

            // The gain is the server's new gold minus the gold held locally, e.g. 1500 from the
            // server with 1200 held gives 300. It is read here, before the gold sync dispatch
            // further down replaces the local value.
            int crusadeCoinChange = (int)crusadeCoin - Service.Get<UserData>().gold;

            if (isWin)
            {
				AchievementTools.SendMainQuestMetric(MainQuestMetric.WinAnyCrusadeNode, 1);
				AchievementTools.SendMainQuestMetric(MainQuestMetric.WinASpecificCrusadeNode, 1, nodeId);
            }

			// Sent on a win or a loss alike, and the value can be zero or negative when gold did
			// not rise.
			AchievementTools.SendMainQuestMetric(MainQuestMetric.EarnGoldFromCrusade, crusadeCoinChange);            

            CrusadeData data = Service.Get<CrusadeData>();
            for (int i = 0;i < heroStatus.Length;i ++)
            {
                data.setHeroCurrentHp(nodeId, heroStatus[i].configId, heroStatus[i].currentHp);
            }

            if(rewards.Length > 0)
            {
                SaveRewards(data, rewards, nodeId, isBingo);
            }
            // Called even with an empty reward array, in which case no inventory signal fires.
            ClaimRewards(rewards);
            UserTeam userTeam = Service.Get<UserTeam>();
            for (int i = 0;i < deadHeroes.Length;i ++)
            {
                data.addDeadHero(deadHeroes[i]);
                userTeam.DismissHeroInTeam(Purpose.CRUSADE, deadHeroes[i]);
            }
			// The first argument is 0. The second is the server's absolute gold, cast from long to
			// int.
			Service.Get<SignalManager> ().userSyncGoldSignal.Dispatch (new UserSyncGoldParameter (0, (int)crusadeCoin, Reasons.CRUSADE_REWARD));
            Service.Get<UserData>().SetCP(cp);
            displayDataSignal.Dispatch(new DisplayResultDataByNodeIdParameter(nodeId, isWin, isBingo));
            Service.Get<SignalManager>().finishBattleSignal.Dispatch(isWin ? 1 : 0, 0);
            Service.Get<SignalManager>().popupResultSignal.Dispatch();
            Service.Get<SignalManager>().exitBattleSceneSignal.Dispatch();
            aw.trackCrusadeFinishLand(nodeId);
        }

        /// <summary>
        /// Stores the rewards on the node found by nodeId. When the bingo flag is set, the same
        /// array also becomes the bingo's rewards and the node is recorded as the bingo hit node.
        /// </summary>
        private void SaveRewards(CrusadeData data, ItemInfo[] rewards,int nodeId,bool isBingo)
        {
            data.findNodeById(nodeId).SetRewards(rewards);
            if(isBingo)
            {
                data.bingo.hitNode = nodeId;
                data.bingo.rewards = rewards;
            }
        }

        /// <summary>
        /// Dispatches one add-to-inventory signal per reward, each with false as its second
        /// parameter, in array order.
        /// </summary>
        private void ClaimRewards(ItemInfo[] rewards)
        {

            for(int i = 0;i < rewards.Length;i ++)
            {
                addToInventorySignal.Dispatch (new AddItemToInventoryParameters(rewards [i],false));
            }

        }
    }
}
