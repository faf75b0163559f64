using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.mediation.impl;

namespace rot.main.view
{
	// The arena team's strength on the pre-battle screen: each member's level and the team's power.
	public class PvpTeamStatsView : View
	{
		public UILabel lb_power;
		public UILabel[] lb_levels;

		public void Init()
		{
			TeamWithFormationBuffDataManager team = Service.Get<GameStaticData>().arenaTeamType == ArenaTeamType.ATTACK
				? (TeamWithFormationBuffDataManager)Service.Get<MyArenaAttackTeamManager>()
				: Service.Get<MyArenaDefenseTeamManager>();
			List<HeroData> heroes = team.GetListMemberData();
			for (int i = 0; i < lb_levels.Length; i++)
			{
				bool has = i < heroes.Count && heroes[i] != null;
				NGUITools.SetActive(lb_levels[i].gameObject, has);
				if (has)
				{
					lb_levels[i].text = heroes[i].lv.ToString();
				}
			}
			lb_power.text = Utils.NumberFormat(Utils.GetTeamPower(team));
		}
	}
}
