/*
 * Handles the server's reply that an elite scenario battle may start. It picks how many members of
 * the current team to keep, stores that team, the battle id and the hot-time state on shared
 * services, and deducts the key cost. It then moves to the battle node. A tracking event for the
 * current dungeon is sent before any of this state changes, and the navigation signal is
 * dispatched last, after every piece of battle state has been written.
 */
using System.Collections.Generic;
using rot.config;
using rot.main.datamanager;
using rot.main.hopscotchX;
using rot.net.analytics;

public class OnScenarioEliteStartReceivedCommand : ExtensionResponseBaseCommand {

    public override void Execute()
    {
        GameLog.Log("Start an elite scenario: server respond and about to start!");
        RecUserScenarioEliteStartBattle receivedPackage = packageProcessing.processReceivedPackage<RecUserScenarioEliteStartBattle>(param);

        GameLog.Log("scenario elite start", receivedPackage);

        // team data
        DungeonTeamDataManager originTeamDataManager = drataTo.Utils.Core.Service.Get<DungeonTeamDataManager>();
        List<HeroData> lstTeamData = new List<HeroData>();
        DungeonData dungeonData = drataTo.Utils.Core.Service.Get<DungeonData>();
        // int.Parse throws if the server string is not an integer. A positive value turns on
        // double resources below and also becomes the hot-time end in seconds.
        int timeSecond = int.Parse(receivedPackage.buffGoldEventTimeLeft);

        SendTrackKing();
        int defaultMemberCount = originTeamDataManager.GetListMemberData().Count;

        if (dungeonData.CurrentDungeon.mode == DungeonMode.ELITE)
        {
            EliteModeInfo info =
                drataTo.Utils.Core.Service.Get<ConfigManager>().GetEliteModeConfig().GetEliteModeInfo(dungeonData.CurrentDungeon.eliteModeID);
            if (info.ContainsQuestKey(EliteModeQuestKey.TEAM_SIZE))
            {
                defaultMemberCount = (int)info.GetQuestInfo(EliteModeQuestKey.TEAM_SIZE).value;
            }
        }

        // Teams of three or more are cut to defaultMemberCount, and smaller teams are kept whole.
        // For example, five members with an elite TEAM_SIZE of 3 gives count 3 and takes members 0
        // to 2, while a two-member team gives count 2.
        int count = originTeamDataManager.GetListMemberData().Count >= 3 ? defaultMemberCount : originTeamDataManager.GetListMemberData().Count;
        for (int i = 0; i < count; i++)
        {
            lstTeamData.Add(originTeamDataManager.GetMemberData(i));
        }
        var scenarioConfig = drataTo.Utils.Core.Service.Get<ConfigManager>().GetConstantConfig();
        int keyCost = scenarioConfig.eliteModeKeyRequired;
        // A separate manager holds the selected members; the original manager's team is not
        // changed here.
        DungeonTeamDataManager teamDataManager = new DungeonTeamDataManager(false);
        teamDataManager.ChangeTeam(lstTeamData);

        drataTo.Utils.Core.Service.Get<GameStaticData>().dungeonTeamDataManager = teamDataManager;
        drataTo.Utils.Core.Service.Get<GameStaticData>().isChallengeFailed = false;
        drataTo.Utils.Core.Service.Get<GameStaticData>().battleID = receivedPackage.battleId;
        drataTo.Utils.Core.Service.Get<HotTimeManager>().IsDoubleResources = (timeSecond > 0);
        drataTo.Utils.Core.Service.Get<HotTimeManager>().SetEndTimeInSecond(timeSecond);
        drataTo.Utils.Core.Service.Get<HopscotchXDataManager>().AddScenarioKeyConsumed(keyCost);
        // The same keyCost is recorded as consumed and subtracted from the Dungeon key balance, so
        // both figures move together.
        drataTo.Utils.Core.Service.Get<UserData>().AddKeys(UserData.KeyCode.Dungeon, -keyCost);
        drataTo.Utils.Core.Service.Get<SignalManager>().goToNodeSignal.Dispatch("BattleArena");
    }

    /// <summary>
    /// Sends a TrackNormalScenarioEnter event with the current dungeon's id, read before any team
    /// or battle state is changed.
    /// </summary>
    private void SendTrackKing() {
        DungeonInfo dungeonInfo = drataTo.Utils.Core.Service.Get<DungeonData>().CurrentDungeon;
        drataTo.Utils.Core.Service.Get<SignalManager>().sendTrackSignal.Dispatch(new TrackNormalScenarioEnter(dungeonInfo.id));
    }
}
