namespace rot.main.parameter
{
	// A team-against-team battle to start (arena, second arena, crusade, cave): both teams and the battle scene.
	public class StartPvPParameter
	{
		public TeamWithFormationBuffDataManager myTeamDataManager;
		public TeamWithFormationBuffDataManager enemyTeamDataManager;
		public string sceneName;

		public StartPvPParameter(TeamWithFormationBuffDataManager myTeam, TeamWithFormationBuffDataManager enemyTeam, string sceneName)
		{
			myTeamDataManager = myTeam;
			enemyTeamDataManager = enemyTeam;
			this.sceneName = sceneName;
		}
	}
}
