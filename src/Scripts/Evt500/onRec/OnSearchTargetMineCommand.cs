/*
 * Handles a mine search reply. Every entry of targetMines is parsed, but only the first becomes a
 * gold cave plunder record built from its defender teams. The plunder is stored in the
 * offline-mode data manager and its popup is shown. Then the search count and gold cost are
 * applied to the user, and finally the tutorial is told the search happened. The private helpers
 * convert each defender team into enemy data, dropping empty hero slots and empty equipment slots.
 */
using System.Collections.Generic;
using rot.net.model;
using drataTo.Utils.Core;
using rot.dataManager.offlineMode;
using rot.main.datamanager;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
	public class OnSearchTargetMineCommand : Command
	{
        [Inject]
        public ISFSObject obj { get; set; }

        public override void Execute()
        {
            ISFSArray targetMinesData = obj.GetSFSArray("targetMines");
            TargetMine[] targetMines = new TargetMine[targetMinesData.Count];
			int searchCount = obj.GetInt("searchCount");
            for (int i = 0; i < targetMinesData.Count; i++)
            {
                ISFSObject targetMineData = (ISFSObject) targetMinesData.GetElementAt(i);
                targetMines[i] = new TargetMine(targetMineData);
            }
            GameLog.NetworkPacketLog(CmdId.SEARCH_TARGET_MINE.ToString(), obj);
            GameLog.Log("search target mine count: " + searchCount);

            // CreateCaveData runs before UpdateUserData, so the plunder popup is dispatched before
            // the gold deduction is synced.
            CreateCaveData(targetMines[0]);
            UpdateUserData(searchCount);
            Service.Get<TutorialManager>().Dispatch(TutorialKey.ON_SEARCH_MINE);
        }

        private void CreateCaveData(TargetMine mine)
        {
            List<EnemyMineData> enemyMineDatas = new List<EnemyMineData>();
            for (int i = 0; i < mine.defenders.Length; i++)
            {
                PmTeam pmTeam = mine.defenders[i];
                EnemyMineData enemyMineData = GetEnemyMineData(pmTeam);
                // Owner details come from the mine itself, so every defender team carries the same
                // level, name and avatar.
                enemyMineData.userLevel = mine.userLevel;
                enemyMineData.userDisplayName = mine.userDisplayName;
                enemyMineData.userAvatar = mine.userAvatar;
                enemyMineDatas.Add(enemyMineData);
            }
            rot.dataManager.offlineMode.GoldCavePlunder cavePlunder = new rot.dataManager.offlineMode.GoldCavePlunder(enemyMineDatas);
            cavePlunder.goldPlunder = mine.goldBooty;
            cavePlunder.gemPlunder = mine.gemBooty;
            cavePlunder.sessionID = mine.miningSessionId;
            
            Service.Get<OfflineModeDataManager>().AddGoldCavePlunder(cavePlunder);
            Service.Get<SignalManager>().showMyMinePlunderPopupSignal.Dispatch();
        }

        private List<EquipmentData> GetEquipments(PmHeroSlot heroSlot)
        {
            List<EquipmentData> equipments = new List<EquipmentData>();
            for (int i = 0; i < heroSlot.equipments.Length; i++)
            {
                // A configId of -1 marks an empty equipment slot, which is skipped.
                if (heroSlot.equipments[i].configId == -1)
                {
                    continue;
                }
                equipments.Add(new EquipmentData(heroSlot.equipments[i].configId, 0, heroSlot.equipments[i].enhanceLevel));
            }
            return equipments;
        }

        private EnemyMineData GetEnemyMineData(PmTeam pmTeam)
        {
            int formationID = pmTeam.formation.configId;
            int formationLevel = pmTeam.formation.enhanceLevel;
            List<HeroData> heroDatas = new List<HeroData>();
            List<int> indexSlots = new List<int>();
            for (int i = 0; i < pmTeam.slots.Length; i++)
            {
                PmHeroSlot heroSlot = pmTeam.slots[i];
                // Slots with configId -1 are skipped, and indexSlots keeps each hero's original
                // slot index. For example, slots [A, empty, B] give heroes [A, B] and indexes [0,
                // 2].
                if (heroSlot.configId != -1)
                {
                    List<EquipmentData> equipments = GetEquipments(heroSlot);
                    HeroData heroData = new HeroData(heroSlot.configId, heroSlot.level, heroSlot.upgradeLevel, equipments);
                    heroDatas.Add(heroData);
                    indexSlots.Add(i);
                }
            }
            return new EnemyMineData(heroDatas, indexSlots, formationID, formationLevel);
        }

        private void UpdateUserData(int searchCount)
        {
            UserData userData = Service.Get<UserData>();
            userData.UpdateSearchCount(searchCount);
            // The cost table is indexed by searchCount - 1, so a reply with searchCount 3 charges
            // GetSearchCost(2).
            int gold = Service.Get<ConfigManager>().GetMiningConfig().GetSearchCost(searchCount - 1);
            // The delta is negative and the new total is computed locally: with 5000 gold and a
            // cost of 200, this sends -200 and 4800.
            UserSyncGoldParameter parameter = new UserSyncGoldParameter(-gold, userData.gold - gold, Reasons.MINING_SEARCH, 0);
            Service.Get<SignalManager>().userSyncGoldSignal.Dispatch(parameter);
        }
    }
}
