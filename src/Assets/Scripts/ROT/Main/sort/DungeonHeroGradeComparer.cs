// Heroes for a team: those in the team first (in slot order), then the highest grade, level and enhancement.
// With no team given, the user's own teams are read.
public class DungeonHeroGradeComparer : CollectDataComparer
{
	public UserTeam userTeam;
	public Purpose teamId;

	public DungeonHeroGradeComparer(UserTeam userTeam, Purpose teamId)
	{
		this.userTeam = userTeam;
		this.teamId = teamId;
	}

	protected override int onCompare(ICollectData x, ICollectData y)
	{
		HeroCollectData a = x as HeroCollectData;
		HeroCollectData b = y as HeroCollectData;
		UserTeam team = userTeam ?? drataTo.Utils.Core.Service.Get<UserTeam>();
		if (team != null)
		{
			int slotA = team.IndexOf(teamId, a.collectID);
			int slotB = team.IndexOf(teamId, b.collectID);
			if (slotA >= 0 || slotB >= 0)
			{
				if (slotA < 0)
				{
					return 1;
				}
				if (slotB < 0)
				{
					return -1;
				}
				return slotA.CompareTo(slotB);
			}
		}
		int c = b.GetHeroData().HeroAdvanceStats.grade.CompareTo(a.GetHeroData().HeroAdvanceStats.grade);
		if (c == 0)
		{
			c = b.lv.CompareTo(a.lv);
		}
		if (c == 0)
		{
			c = b.enchantLv.CompareTo(a.enchantLv);
		}
		return c != 0 ? c : a.collectID.CompareTo(b.collectID);
	}
}
