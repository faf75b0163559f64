using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.datamanager;

// A team as a battle or a screen uses it: its heroes in slot order (the first leads) and their abilities.
// A member's full abilities are its own total; the leader also gets what the other members' support skills give.
public abstract class AbstractTeamDataManager
{
	public List<HeroData> teamData = new List<HeroData>();

	// The heroes the player put in the team of this purpose, in slot order.
	public static List<HeroData> CreateTeamData(Purpose purpose)
	{
		return Service.Get<UserTeam>().GetTeamData(purpose).GetHeroData();
	}

	public List<HeroData> GetListMemberData()
	{
		return teamData;
	}

	public HeroData GetMemberData(int index)
	{
		return index >= 0 && index < teamData.Count ? teamData[index] : null;
	}

	// the config ids of the members' heroes
	public List<int> GetListId()
	{
		List<int> ids = new List<int>();
		for (int i = 0; i < teamData.Count; i++)
		{
			ids.Add(teamData[i].heroID);
		}
		return ids;
	}

	// what the members after the leader add to the leader through their support skills
	public EntityAbilities GetMemberSupport()
	{
		EntityAbilities support = new EntityAbilities();
		for (int i = 1; i < teamData.Count; i++)
		{
			support = Utils.TransferData(new TransferDataWithMerge(teamData[i].GetAbilitiesSupportSkill(), support));
		}
		return support;
	}

	public virtual EntityAbilities GetMemberFullAbilities(int index)
	{
		HeroData member = GetMemberData(index);
		if (member == null)
		{
			return new EntityAbilities();
		}
		EntityAbilities abilities = member.GeTotalAbilities();
		if (index == 0)
		{
			abilities = Utils.TransferData(new TransferDataWithMerge(GetMemberSupport(), abilities));
		}
		return abilities;
	}
}
