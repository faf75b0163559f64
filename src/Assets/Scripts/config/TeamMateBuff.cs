// The buff a hero's mates bring, as its text shows it ("; " between the parts).
public class TeamMateBuff
{
	public string description = string.Empty;
}
