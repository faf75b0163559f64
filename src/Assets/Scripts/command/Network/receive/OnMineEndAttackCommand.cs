/*
 * Finishes a gold-cave plunder battle when the server sends its result. It syncs the gold and gem
 * totals from the packet and reports the booty through the plunder-result signal. It then closes
 * the waiting state through finishCaveBattleSignal and removes the attacked cave from the
 * offline-mode list. Last, it sends two main-quest metrics: one counts the attack and one adds the
 * gold won.
 */
using Assets.Scripts.main.datamanager.staticdatamanager.user;
using Assets.Scripts.UIViews.animation.lib;
using drataTo.Utils.Core;
using rot.config;
using rot.dataManager.offlineMode;
using rot.main.datamanager;
using rot.utils;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;
using UnityEngine;

namespace rot.command.Network.receive
{
    public class OnMineEndAttackCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public GoldCavePlunderResultSignal goldCavePlunderResultSignal { get; set; }

        public override void Execute()
        {
            SoundManager.Get().fadeOutMusic(4);
            string battleId = obj.GetUtfString("battleId");
            int goldBooty = obj.GetInt("goldBooty");
            int gemBooty = obj.GetInt("gemBooty");
            long currentGold = obj.GetLong("currentGold");
            int currentGem = obj.GetInt("currentGem");   

            // currentGold arrives as a long and is narrowed to int, because UpdateData takes an
            // int.
            UpdateData(goldBooty, (int)currentGold, gemBooty, currentGem);
            goldCavePlunderResultSignal.Dispatch(new int[] {goldBooty, gemBooty});

            HideWaitingResponse();

            // The plundered cave is taken from index 0 of the cave list, the same slot that the
            // mine start-attack handler flags with isStartAttack.
            ICave cave = Service.Get<OfflineModeDataManager>().GetCaveInfo(0);
            Service.Get<OfflineModeDataManager>().RemoveCave(cave);
            AchievementTools.SendMainQuestMetric(MainQuestMetric.AttackAnyMines, 1);
            AchievementTools.SendMainQuestMetric(MainQuestMetric.EarnGoldFromAttackingMines, goldBooty);
        }

        void UpdateData(int goldBooty, int currentGold, int gemBooty, int currentGem)
        {
            // A gem sync is sent only when gems were won, while the gold sync is always sent, even
            // when the gold booty is zero.
            if (gemBooty > 0)
            {
                var gemParameter = new UserSyncGemParameter(gemBooty, currentGem, Reasons.MINE_ATTACK_REWARD, 0);
                Service.Get<SignalManager>().userSyncGemSignal.Dispatch(gemParameter);
            }

            var goldParameter = new UserSyncGoldParameter(goldBooty, currentGold, Reasons.MINE_ATTACK_REWARD, 0);
            Service.Get<SignalManager>().userSyncGoldSignal.Dispatch(goldParameter);
        }

        void HideWaitingResponse()
        {
            Service.Get<SignalManager>().finishCaveBattleSignal.Dispatch(true);
        }
    }
}
