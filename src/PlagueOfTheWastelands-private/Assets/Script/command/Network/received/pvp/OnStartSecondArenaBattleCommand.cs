/*
 * Starts a second arena battle. The packet carries a session id, key data and the opponent as a
 * nested object. The opponent is mapped to the network model, copied into the data manager form,
 * cached and built into a team. The player's arena attack team is built alongside, both go to the
 * PvP start callback, and the daily fight count is raised before analytics.
 */
namespace rot.command.Network.receive
{
    using LitJson2;
    using drataTo.Utils;
    using Sfs2X.Entities.Data;
    using strange.extensions.command.impl;

    public class OnStartSecondArenaBattleCommand : Command
    {
        /// <summary>
        /// Copies the network opponent model into the data manager type field by field, with no
        /// values changed.
        /// </summary>
        private rot.main.datamanager.SecondArenaOpponentData Transfer(rot.net.OpponentData data)
        {
            rot.main.datamanager.SecondArenaOpponentData result = new rot.main.datamanager.SecondArenaOpponentData(data.id, data.fullName, data.avatar, data.level, data.rank, data.winCount, data.secondArenaPoint, data.heroes, data.formation);
            return result;
        }

        public override void Execute()
        {
            GameLog.NetworkPacketLog("[raw] start second arena battle", this.obj);
            string sessionId = this.obj.GetUtfString("sessionId");
            rot.net.KeyData keyData = new rot.net.KeyData(this.obj.GetSFSObject("secondArenaKeyData"));
            rot.net.OpponentData opponentData = JsonMapper.ToObject<rot.net.OpponentData>(ISFSObjectSerializer.ToJson(this.obj.GetSFSObject("opponentData")));
            GameLog.Log("current key", keyData);
            GameLog.Log("opponent data", opponentData);
            Core.Service.Get<GameStaticData>().sessionId = sessionId;
            // The key count is evaluated at the current time from the received key data and
            // truncated to int.
            Core.Service.Get<UserData>().SetSecondArenaKey((int) keyData.CurrentKeyNow());
            // Clears the quit flag for the battle about to start.
            Core.Service.Get<GameStaticData>().IsUserQuitPvp = false;
            rot.main.datamanager.SecondArenaOpponentData secondArenaOpponentData = this.Transfer(opponentData);
            Core.Service.Get<rot.main.datamanager.ArenaCacheData>().CacheSecondArenaOpponentData(secondArenaOpponentData);
            TeamWithFormationBuffDataManager opponentTeam = new TeamWithFormationBuffDataManager();
            opponentTeam.ChangeTeam(secondArenaOpponentData.GetListHeroDatas(), secondArenaOpponentData.GetListSlotHaveHero(), secondArenaOpponentData.GetFormationId(), secondArenaOpponentData.GetFormationEnhanceLv());
            TeamWithFormationBuffDataManager userTeam = new TeamWithFormationBuffDataManager();
            userTeam.name = Core.Service.Get<UserData>().name;
            userTeam.avatar = Core.Service.Get<UserData>().avatar;
            userTeam.level = Core.Service.Get<UserData>().GetLevel();
            // Unlike the opponent, the player's team comes from the ARENA_ATTACK team, with its
            // enhance level read from the player's formations.
            TeamData teamData = Core.Service.Get<UserTeam>().GetTeamData(Purpose.ARENA_ATTACK);
            userTeam.ChangeTeam(teamData.GetHeroData(), teamData.GetListSlotHaveHero(), teamData.formationID, FormationTools.GetCurrentUserFormationEnhanceLv(teamData.formationID));
            opponentTeam.name = secondArenaOpponentData.name;
            opponentTeam.level = secondArenaOpponentData.level;
            opponentTeam.avatar = secondArenaOpponentData.avatar;
            Core.Service.Get<rot.main.datamanager.SignalManager>().startPvpRequestCallback.Dispatch(new rot.main.parameter.StartPvPParameter(userTeam, opponentTeam, "PvPArena"));
            Core.Service.Get<rot.main.datamanager.SignalManager>().metricAchievementSignal.Dispatch(new MetricAchievementSendingData(8, 1));
            rot.net.AnalyticsData analyticsData = Core.Service.Get<UserData>().analyticsData;
            // Incremented before trackArenaStart, so the event carries this fight's number: a
            // count of 2 before this battle is sent as 3.
            analyticsData.arenaFightCountOfDay++;
            this.aw.trackFormationUse("Arena", userTeam.formationID);
            this.aw.trackArenaStart(analyticsData.arenaFightCountOfDay);
        }

        [Inject]
        public rot.net.AnalyticsWrapper aw { get; set; }

        [Inject]
        public ISFSObject obj { get; set; }
    }
}
