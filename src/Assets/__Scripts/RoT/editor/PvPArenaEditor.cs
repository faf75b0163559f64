/*
 * Editor test screen that builds two PvP teams from input fields and starts a match with them. On
 * Awake, Init reads the pending StartPvPParameter from GameStaticData and, if there is none,
 * creates one from the dev-tool hero id and enhance arrays. The members of those two teams are
 * then written into the inputs. A submit on any of a team's id, level, enhance or formation fields
 * rebuilds that whole team through GetData and refreshes its attack, defence and HP labels. The
 * start button dispatches a new StartPvPParameter with the current teams and the name of the
 * active toggle in group 1.
 */
using UnityEngine;
using System.Collections.Generic;
using drataTo.Utils.Core;

namespace rot.editor
{
	public class PvPArenaEditor : MonoBehaviour {
		public GameObject start;

	
	
	
		/// <summary>
		/// Fields are indexed by slot: GetData and ShowAbilities read id, level and enhance at the
		/// same index i. Awake indexes team1Enchance over team1ID's range, so each level and
		/// enhance array must be at least as long as its id array.
		/// </summary>
		public UIInput[] team1ID, team1Lv, team1Enchance, team2ID, team2Lv, team2Enchance;
		public UILabel[] atk1, def1, hp1;
		public UILabel[] atk2, def2, hp2;
		/// <summary>
		/// These start as Init's teams and are replaced on every CreateTeam1/CreateTeam2 call, so
		/// StartPvp sends whichever team was built last.
		/// </summary>
		private TeamWithFormationBuffDataManager team1;
		private TeamWithFormationBuffDataManager team2;

		public UIInput formation1;
		public UIInput formation2;

	
		void Awake()
		{
			Init();
			
			UIEventListener.Get(start).onClick += StartPvp;
			
			// One delegate per team is shared by all of that team's inputs, so any submit rebuilds
			// the whole team, not just one slot.
			EventDelegate ev1 = new EventDelegate(delegate {
				CreateTeam1();
			});
			EventDelegate ev2 = new EventDelegate(delegate {
				CreateTeam2();
			});
	
			for (int i = 0; i < team1ID.Length; i++) {
				team1ID[i].onSubmit.Add(ev1);
				// Default enhance 7 and level 30; the copy loops below overwrite them for slots
				// that hold an existing member.
				team1Enchance[i].value = "7";
				team1Enchance[i].onSubmit.Add(ev1);
			}
			for (int i = 0; i < team1Lv.Length; i++) {
				team1Lv[i].value = "30";
				team1Lv[i].onSubmit.Add(ev1);
			}

			for (int i = 0; i < team2ID.Length; i++) {
				team2ID[i].onSubmit.Add(ev2);
				team2Enchance[i].value = "7";
				team2Enchance[i].onSubmit.Add(ev2);
			}
			for (int i = 0; i < team2Lv.Length; i++) {
				team2Lv[i].value = "30";
				team2Lv[i].onSubmit.Add(ev2);
			}
			formation1.onSubmit.Add(ev1);
			formation2.onSubmit.Add(ev2);
	
			// Writes member 0..Count-1 into slots 0..Count-1 in member order, so the team must not
			// have more members than input slots; later slots keep their current values.
			for (int i = 0; i < team1.GetListMemberData().Count; i++) {
				team1ID[i].value = team1.GetMemberData(i).heroID.ToString();
				team1Lv[i].value = team1.GetMemberData(i).lv.ToString();
				team1Enchance[i].value = team1.GetMemberData(i).enchantLv.ToString();
			}
			for (int i = 0; i < team2.GetListMemberData().Count; i++) {
				team2ID[i].value = team2.GetMemberData(i).heroID.ToString();
				team2Lv[i].value = team2.GetMemberData(i).lv.ToString();
				team2Enchance[i].value = team2.GetMemberData(i).enchantLv.ToString();
			}
	
			// Rebuilds both teams from the field values, which replaces the teams taken from Init.
			CreateTeam1();
			CreateTeam2();
		}

		/// <summary>
		/// Must run before team1 and team2 are read; Awake calls it first.
		/// </summary>
		void Init()
		{
			var startPvPParameter = Service.Get<GameStaticData>().startPvPParameter;
			if (startPvPParameter == null)
			{
				// These locals shadow the fields; the fields are only assigned from GameStaticData
				// below.
				var team1 = GenarateTeam(ScriptableObjectData.devTools.pvpTeam1, ScriptableObjectData.devTools.pvpEnhance1);
				var team2 = GenarateTeam(ScriptableObjectData.devTools.pvpTeam2, ScriptableObjectData.devTools.pvpEnhance2);
				Service.Get<GameStaticData>().startPvPParameter = new main.parameter.StartPvPParameter(team1, team2, string.Empty);
			}
			team1 = Service.Get<GameStaticData>().startPvPParameter.myTeamDataManager;
			team2 = Service.Get<GameStaticData>().startPvPParameter.enemyTeamDataManager;
		}

		/// <summary>
		/// Ids of 0 or less are skipped, but formation keeps the original index. For example, ids
		/// {5,0,8} give heroes [5,8] and formation [0,2]. Each hero is added to UserCollectData at
		/// level 30 with its enhance, so enhanceLv must be at least as long as ids. The team uses
		/// formation id 1.
		/// </summary>
		TeamWithFormationBuffDataManager GenarateTeam(int[] ids, int[] enhanceLv)
		{
			var team = new MyArenaAttackTeamManager();
			List<HeroData> heroDatas = new List<HeroData>();
			List<int> formation = new List<int>();

			for (int i = 0; i < ids.Length; i++)
			{
				if (ids[i] > 0)
				{
					var heroCollectData = Service.Get<UserCollectData>().AddNewHero(new HeroData(ids[i], 30, enhanceLv[i]));
					heroDatas.Add(heroCollectData.GetHeroData());
					formation.Add(i);
				}
			}

			team.ChangeTeam(heroDatas, formation, 1);
			return team;
		}
	
		void StartPvp(GameObject o)
		{
			var sender = Service.Get<rot.main.datamanager.SignalManager>();
			sender.startPvpRequestCallback.Dispatch(new main.parameter.StartPvPParameter(team1, team2, UIToggle.GetActiveToggle(1).gameObject.name));
		}
	
		/// <summary>
		/// Team 1 is the shared MyArenaAttackTeamManager service instance, changed in place. Team 2
		/// gets a new manager on every rebuild.
		/// </summary>
		void CreateTeam1() {
			team1 = Service.Get<MyArenaAttackTeamManager>();
			List<HeroData> heroDatas;
			List<int> formation;
			int formationID;
			GetData(team1ID, team1Lv, team1Enchance,formation1, out heroDatas, out formation, out formationID);
			team1.ChangeTeam(heroDatas, formation, formationID);
			ShowAbilities(team1ID,team1,atk1,def1,hp1);
		}
	
		void CreateTeam2() {
			team2 = new TeamWithFormationBuffDataManager();
			List<HeroData> heroDatas;
			List<int> formation;
			int formationID;
			GetData(team2ID, team2Lv, team2Enchance,formation2, out heroDatas, out formation, out formationID);
			team2.ChangeTeam(heroDatas, formation, formationID);
			ShowAbilities(team2ID,team2,atk2,def2,hp2);
		}
	
		void GetData(UIInput[] id, UIInput[] lv, UIInput[] enhanceLv,UIInput fomationInput, out List<HeroData> heroDatas, out List<int> formation, out int formationID) {
			heroDatas = new List<HeroData>();
			formation = new List<int>();
			// The formation field must hold an integer; int.Parse throws otherwise, and the
			// rebuild stops here.
			formationID = int.Parse(fomationInput.value);
			
			for (int i = 0; i < id.Length; i++) {
				// A slot counts as empty only when its text is exactly "0"; empty or non-numeric
				// text goes on to the fallbacks below.
				if (id[i].value != "0") {
					int heroID; 
					int level;
					int enhance;
					bool parseID = int.TryParse(id[i].value, out heroID);
					bool parseLv = int.TryParse(lv[i].value, out level);
					bool parseEnhance = int.TryParse(enhanceLv[i].value, out enhance);
					// Fallbacks on bad input are id 1, level 1 and enhance 0, and the field text
					// is set to "0".
					if (!parseID) {
						heroID = 1;
						id[i].value = "0";
					}
					if (!parseLv) {
						level = 1;
						lv[i].value = "0";
					}
					if (!parseEnhance) {
						enhance = 0;
						enhanceLv[i].value = "0";
					}
					HeroData heroData = new HeroData(heroID, level, enhance);
					// Test heroes get every skill at its maximum level.
					heroData.ActiveSkillLevel = heroData.HeroActiveSkill.MaxLevel();
					heroData.PassiveSkillLevel = heroData.HeroPassiveSkill.MaxLevel();
					heroData.PrimarySkillLevel = heroData.HeroPrimarySkill3.MaxLevel();

					heroDatas.Add(heroData);
					// Formation holds the slot index, as in GenarateTeam, so the team's positions
					// follow the UI slots.
					formation.Add(i);
				}
			}
		}
	
		/// <summary>
		/// idx counts only filled slots, which matches the order GetData added heroes, while i
		/// indexes the UI and the formation cells. Each label shows the base value, then the
		/// formation-buff gain in parentheses, then the slot's position bonus. For example, base
		/// atk 100, full 120 and position 20 gives "100(20)20%". Empty slots show "0".
		/// </summary>
		void ShowAbilities(UIInput[] id, TeamWithFormationBuffDataManager teamWithFormationBuffDataManager, UILabel[] atk, UILabel[] def, UILabel[] hp)
		{
			int fomattionID = teamWithFormationBuffDataManager.formationID;
			ArenaTeamFormationConfig arenaTeamFormationConfig =	Service.Get<ConfigManager>().GetArenaTeamFormationConfig();
			FormationInfo formationInfo = arenaTeamFormationConfig.GetArenaTeamFormation(fomattionID);
			List<int> formation = formationInfo.cells;
			int idx = 0;
			for (int i = 0; i < id.Length; i++)
			{
				if (id[i].value != "0")
				{
					// Reads the formation's i-th cell, so its cells list must be at least as long
					// as the id array.
					ArenaFormationPosition position = arenaTeamFormationConfig.GetPosition(formation[i]);
					EntityAbilities entity = new EntityAbilities();
					EntityAbilities entityBefour = new EntityAbilities();
					entityBefour = teamWithFormationBuffDataManager.GetAbilitiesBeforeBuffFormation(idx);
					entity = teamWithFormationBuffDataManager.GetMemberFullAbilities(idx);
					atk[i].text = entityBefour.atkPW + "(" + (entity.atkPW - entityBefour.atkPW) + ")" + position.atkPW + "%";
					def[i].text = entityBefour.defPW + "(" + (entity.defPW - entityBefour.defPW) + ")" + position.defPW + "%";
					hp[i].text = entityBefour.maxHp + "(" + (entity.maxHp - entityBefour.maxHp) + ")" + position.maxHP + "%";
					idx++;
				}
				else
				{
					atk[i].text = "0";
					def[i].text = "0";
					hp[i].text = "0";
				}
				
			}
		}
	}
}
