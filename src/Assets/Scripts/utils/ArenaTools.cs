using System.Collections.Generic;
using rot.main.datamanager;
using rot.net;
using UnityEngine;

// The arena: another player's team as an opponent, and the tracking of a battle's result.
public static class ArenaTools
{
	// The team of that purpose in another player's data, as an arena opponent (its heroes from that player's own
	// collection, its formation at the player's enhance level).
	public static ArenaOpponentData ConvertArenaOpponentData(Purpose purpose, rot.net.UserData userData)
	{
		UserCollectData collect = userData.ToUserCollectData();
		TeamData team = userData.ToUserTeam().GetTeamData(purpose);
		List<HeroData> heroes = new List<HeroData>();
		List<int> slots = new List<int>();
		int formationId = 0;
		if (team != null)
		{
			formationId = team.formationID;
			for (int slot = 0; slot < team.team.Count; slot++)
			{
				HeroCollectData hero = team.team[slot] != TeamData.EMPTY ? collect.GetHeroCollectData(team.team[slot]) : null;
				if (hero != null)
				{
					heroes.Add(hero.GetHeroData());
					slots.Add(slot);
				}
			}
		}
		int enhanceLv = userData.formationData != null ? FormationTools.GetFormation(userData.formationData.formations, formationId).enhanceLevel : 0;
		int rank = userData.pvpData != null ? userData.pvpData.currentRank : -1;
		string name = string.IsNullOrEmpty(userData.displayName) ? userData.userName : userData.displayName;
		return new ArenaOpponentData(userData.userId, name, userData.avatar, UserTools.GetLevel(userData.exp), rank, heroes, slots, formationId, enhanceLv);
	}

	// The analytics have no arena metric of their own: the change of points and rank goes to the log.
	public static void TrackArena(int previousPoint, int currentPoint, int previousRank, int currentRank, AnalyticsWrapper aw)
	{
		DLog.Log("Analytics trackArena(" + previousPoint + " -> " + currentPoint + ", rank " + previousRank + " -> " + currentRank + ")");
	}
}
