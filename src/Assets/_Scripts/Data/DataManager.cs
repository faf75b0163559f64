/*
 * Builds the starting user data in memory and publishes it through Service. The constructor runs
 * Init, which fills a collection holding one hero and a team formation. It then sets the manager,
 * and, only when no UserData is set yet, also sets the collection, the formation and a new
 * UserData aimed at SCENARIO_1.
 */
using UnityEngine;
using System.Collections.Generic;
using drataTo;
using drataTo.Utils;
using drataTo.Utils.Core;

public class DataManager
{
    public const string USER_DATA = "userData";
    private const string COLLECT_DATA = "collectData";
    private const string TEAM_FORMATION = "teamFormation";
    private readonly string[] INIT_DATA = new string[] {
            "Data/Init/UserCollectData",
            "Data/Init/UserTeam"};
    private UserCollectData userCollectData;
    private UserTeam userTeamFormation;

    private ISerialization serialization;

    
    public DataManager()
    {
        Init();

        Service.Set<DataManager>( this );
        // If a UserData is already set, the collection and formation built above are never
        // published, and only the manager is set.
        if( !Service.IsSet<UserData>() ) {
            Service.Set<UserCollectData>( this.userCollectData );
            Service.Set<UserTeam>( this.userTeamFormation );
            Service.Set<UserData>( new UserData() { dungeonTeamID = Purpose.SCENARIO_1 } );
        }
        DLog.Log( "set user Data!!!!!!!!!!!!!!!!!!!!!!!!!!!!" );
    }

    private void Init()
    {
        ReadCollectData();
        ReaTeamFormation();
    }

    private void ReadCollectData()
    {
        userCollectData = new UserCollectData();

        HeroCollectData heroCollect = new HeroCollectData();
        heroCollect.ID = 1;
        heroCollect.collectID = 1;
        heroCollect.lv = 1;

        userCollectData.hero.Add("1", heroCollect);
    }

    private void ReaTeamFormation()
    {
        userTeamFormation = new UserTeam();
        TeamData teamData = new TeamData();
        teamData.team = new List<int>();
        teamData.team.Add(1);
        // All three purposes share one TeamData instance, so a change to one team's hero list
        // shows in the other two.
        userTeamFormation.data.Add(Purpose.SCENARIO_1, teamData );
        userTeamFormation.data.Add(Purpose.ARENA_ATTACK, teamData);
        userTeamFormation.data.Add(Purpose.ARENA_DEFENSE, teamData);
    }
}
