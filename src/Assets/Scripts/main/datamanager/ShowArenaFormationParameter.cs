// What the arena formation popup shows: which team (attack or defense) and whether it offers the fight button.
public class ShowArenaFormationParameter
{
	public Purpose team;
	public bool isFight;

	public ShowArenaFormationParameter(Purpose team, bool isFight)
	{
		this.team = team;
		this.isFight = isFight;
	}
}
