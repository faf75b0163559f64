/*
 * Wraps a server Mine record for the player's own mine. The status is taken from the record's
 * progress at construction: Completed gives COMPLETE and anything else gives ONGOING. Later it
 * changes only through the setter. Team data, meaning the formation ID, enhance level, heroes and
 * occupied slots, is fetched from UserTeam by the record's teamId on every call, so it reflects
 * later team edits. GetAvatar, GetLevel and GetName read UserData, not the public fields.
 */
using System;
using System.Collections.Generic;
using rot.net;
using rot.main.constant;
using drataTo.Utils.Core;
using rot.dataManager.otherEpic;
namespace rot.dataManager.offlineMode
{
	public class MyMineData : IMineData
	{
		public rot.net.Mine data;
        /// <summary>
        /// These public fields are not read by any getter in this class.
        /// </summary>
        public string avatar;
        public int lv;
        public string displayName;
		public MyMineData (rot.net.Mine data)

		{
			mineStatus = (data.GetProgress () == rot.net.Mine.Progress.Completed) ? MineStatus.COMPLETE : MineStatus.ONGOING;
			this.data = data;
		}

		public MineStatus mineStatus { get; set; }


		public int GetFormationID ()
		{
			// Each team getter repeats this lookup and does not check for a missing team.
			TeamData teamData = Service.Get<UserTeam>().GetTeamData (data.teamId);
			return teamData.formationID;
		}

		public int GetFormationEnhanceLevel()
		{
			TeamData teamData = Service.Get<UserTeam>().GetTeamData (data.teamId);
			var formations = Service.Get<UserData>().formationData.formations;
			// The enhance level comes from the user's formation list, matched by the team's
			// formation ID through FormationTools.
			var formation = FormationTools.GetFormation(formations, teamData.formationID);
			return formation.enhanceLevel;
		}
			
		public MineType GetMineType ()
		{
			return MineType.ME;
		}

		public List<HeroData> GetHeroData ()
		{
			TeamData teamData = Service.Get<UserTeam>().GetTeamData (data.teamId);
			return teamData.GetHeroData();
		}

		public List<int> GetListSlotHaveHero ()
		{
			TeamData teamData = Service.Get<UserTeam>().GetTeamData (data.teamId);
			return teamData.GetListSlotHaveHero();
		}

		public string GetAvatar ()
		{
			return Service.Get<UserData>().avatar;
		}

		public int GetLevel()
		{
			return Service.Get<UserData>().GetLevel();
		}

		public string GetName()
		{
			return Service.Get<UserData>().name;
		}
	}
}
