/*
 * Builds both sides of a cave plunder battle and starts it. The enemy team comes from the first
 * mine of the mining-arena GoldCavePlunder, with formation enhance level 0 and saved HP read by
 * hero index. The player's team comes from the CLONE team, with its own formation enhance level
 * and saved HP looked up in the cave by each hero's collectID. Names, levels and avatars are
 * copied in, the start signal is dispatched with the "CaveBattleArena" identifier, and the CLONE
 * team data is reset afterwards.
 */
using rot;
using rot.dataManager.offlineMode;
using rot.main.datamanager;
using rot.main.parameter;

namespace rot.command
{
    public class OnCaveBattleStartSuccesCmd : strange.extensions.command.impl.Command
    {
        public override void Execute()
        {
            // Both as-casts give null if the cave or its first mine has another type, so this
            // command needs a GoldCavePlunder whose mines[0] is EnemyMineData.
            GoldCavePlunder goldCavePlunder = drataTo.Utils.Core.Service.Get<OfflineModeDataManager>().GetCaveInfo(Purpose.MINING_ARENA) as GoldCavePlunder;
            //enemy
            EnemyMineData enemyMine = goldCavePlunder.mines[0] as EnemyMineData;

            TeamWithFormationBuffDataManager enemyTeam = new TeamWithFormationBuffDataManager();
            //Local team
            TeamData localTeamData = drataTo.Utils.Core.Service.Get<UserTeam>().GetTeamData(Purpose.CLONE);

            //Enemy team
            System.Collections.Generic.List<HeroData> enemyHeroData = enemyMine.GetHeroData();
            enemyTeam.ChangeTeam(enemyHeroData, enemyMine.GetListSlotHaveHero(), enemyMine.GetFormationID(), 0);
            for (int i = 0; i < enemyHeroData.Count; i++)
            {
                enemyTeam.SaveHp(i, enemyMine.GetSaveHp(i));
            }

            //Local team
            TeamWithFormationBuffDataManager localTeam = new TeamWithFormationBuffDataManager();
            System.Collections.Generic.List<HeroData> localHeroDatas = localTeamData.GetHeroData();
            localTeam.ChangeTeam(localHeroDatas, localTeamData.GetListSlotHaveHero(), localTeamData.formationID,
                FormationTools.GetCurrentUserFormationEnhanceLv(localTeamData.formationID));
            for (int i = 0; i < localHeroDatas.Count; i++)
            {
                localTeam.SaveHp(i, goldCavePlunder.GetSaveHp(localHeroDatas[i].collectID));
            }

            localTeam.name = drataTo.Utils.Core.Service.Get<UserData>().name;
            localTeam.level = drataTo.Utils.Core.Service.Get<UserData>().GetLevel();
            localTeam.avatar = drataTo.Utils.Core.Service.Get<UserData>().avatar;

            enemyTeam.name = enemyMine.userDisplayName;
            enemyTeam.level = enemyMine.userLevel;
            enemyTeam.avatar = enemyMine.userAvatar;

            drataTo.Utils.Core.Service.Get<SignalManager>().startCaveBattleSignal.Dispatch(
                new StartPvPParameter(localTeam, enemyTeam, "CaveBattleArena"));

            localTeamData.Reset();
        }
    }
}
