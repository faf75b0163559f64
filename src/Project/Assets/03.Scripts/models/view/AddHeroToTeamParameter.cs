// The hero (by collect id) that the team view should put into the team being edited.
public class AddHeroToTeamParameter
{
	public int collectId;

	public AddHeroToTeamParameter(int collectId)
	{
		this.collectId = collectId;
	}
}
