// One hero's mates: the groups of hero ids (one of a group in the team brings the buff) and the buff they bring.
public class TeamMateData
{
	public int heroId;
	public int[][] mates = new int[0][];
	public TeamMateBuff buff = new TeamMateBuff();
}
