// GameStaticData: what the team formation popup shows next.
public partial class GameStaticData
{
	public ShowTeamFormationParameter showTeamFormationParameter;
}
