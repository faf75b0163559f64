// What the cave team formation popup edits: the team, the kind of formation, which heroes may join,
// whether each change goes to the server at once (false: kept here until confirmed), and its two buttons.
public class ShowTeamFormationParameter
{
	public Purpose teamID;
	public TeamFormationType formationType;
	public IGetCollectDataRule rule;
	public bool checkServer;
	public ButtonDelegate leftButton;
	public ButtonDelegate rightButton;

	public ShowTeamFormationParameter(Purpose teamID, TeamFormationType formationType, IGetCollectDataRule rule, bool checkServer, ButtonDelegate leftButton, ButtonDelegate rightButton)
	{
		this.teamID = teamID;
		this.formationType = formationType;
		this.rule = rule;
		this.checkServer = checkServer;
		this.leftButton = leftButton;
		this.rightButton = rightButton;
	}
}
