// The team and the slot of the hero that the team view should swap out.
public class SwapHeroInTeamParameter
{
	public Purpose teamId;
	public int position;

	public SwapHeroInTeamParameter(Purpose teamId, int position)
	{
		this.teamId = teamId;
		this.position = position;
	}
}
