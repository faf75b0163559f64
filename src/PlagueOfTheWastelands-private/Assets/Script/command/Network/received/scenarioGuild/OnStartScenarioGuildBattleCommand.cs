/*
 * Starts a guild scenario boss fight from the server reply. Execute reseeds the shared random
 * generator and records the session id, guild coins, daily boss fights and starting boss HP. It
 * then updates the hired mate's count and stores the guild boss team, and only after that
 * dispatches navigation to the guild battle node.
 */
namespace rot.command.Network.receive
{
    using Assets.Scripts.net.model.userdata;
    using drataTo.Utils;
    using Sfs2X.Entities.Data;
    using System;

    public class OnStartScenarioGuildBattleCommand : ExtensionResponseBaseCommand
    {
        /// <summary>
        /// Adds one hire to the selected mate's hero paper in the joined guild, but only when the
        /// switch mate manager returns that mate.
        /// </summary>
        private void SaveHiring()
        {
            string currentSelectMate = Core.Service.Get<SwitchMateDataManager>().GetCurrentSelectMate();
            if (Core.Service.Get<SwitchMateDataManager>().GetSwitchMate(currentSelectMate) != null)
            {
                Core.Service.Get<UserData>().userGuildData.joinedGuild.GetHeroPaper(currentSelectMate).AddHiringCount(1);
            }
        }

        /// <summary>
        /// Builds a dungeon team from the GUILD_BOSS team's heroes and stores it on the shared
        /// static data.
        /// </summary>
        private void SetTeam()
        {
            DungeonTeamDataManager manager = new DungeonTeamDataManager(false);
            TeamData teamData = Core.Service.Get<UserTeam>().GetTeamData(Purpose.GUILD_BOSS);
            manager.ChangeTeam(teamData.GetHeroData());
            Core.Service.Get<GameStaticData>().dungeonTeamDataManager = manager;
        }

        public override void Execute()
        {
            RecStartScenarioGuildBattle battle = base.packageProcessing.processReceivedPackage<RecStartScenarioGuildBattle>(this.obj);
            GameLog.Log("[serialized] start scenario guild battle", battle);
            rot.utils.Tools.Random = new NFRandom(battle.seed);
            Core.Service.Get<GameStaticData>().battleID = battle.sessionId;
            // Coins and boss HP arrive as strings and are parsed as long and float.
            Core.Service.Get<UserData>().UpdateGuildCoin(long.Parse(battle.currentUserGuildCoin));
            Core.Service.Get<UserData>().userGuildData.scenarioBossFightsOfDay = battle.bossFightsOfDay;
            this.cache.SetStartGuildBossHp(float.Parse(battle.currentBossHp));
            this.SaveHiring();
            this.SetTeam();
            Core.Service.Get<rot.main.datamanager.SignalManager>().goToNodeSignal.Dispatch("GuildBattle");
        }

        [Inject]
        public CacheServerRequestData cache { get; set; }

        [Inject]
        public ISFSObject obj { get; set; }
    }

    /// <summary>
    /// Deserialized form of the start reply read by Execute.
    /// </summary>
    public class RecStartScenarioGuildBattle
    {
        public string sessionId;
        public int bossFightsOfDay;
        public string currentUserGuildCoin;
        public string currentBossHp;
        public int seed;
    }
}
