using System.IO;
using System.Linq;
using drataTo.Utils.Core;
using rot.main;
using rot.main.dailyboss;
using rot.main.datamanager;
using rot.main.defense;
using rot.main.view;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

namespace rot.Tests
{
	// The battle menu's modes: arena, crusade, daily boss and defense mode.
	public class ModesTests
	{
		const string Heroes = "\"inventoryData\":{\"heroCollectItems\":["
			+ "{\"collectId\":1,\"configId\":101,\"type\":\"HERO\",\"level\":30,\"equipmentCollectIds\":[],\"skillData\":{\"skills\":[]}},"
			+ "{\"collectId\":2,\"configId\":102,\"type\":\"HERO\",\"level\":30,\"equipmentCollectIds\":[],\"skillData\":{\"skills\":[]}}],\"equipmentCollectItems\":[],\"maxHeroSlot\":50},"
			+ "\"teamData\":{\"teams\":[{\"purpose\":\"SCENARIO_1\",\"collectedHeroIds\":[1,2],\"formationId\":0}]},"
			+ "\"tutorialData\":{\"progress\":[1]},\"mainQuestData\":{\"questsStatuses\":[]},\"eventData\":{\"firstTopUpData\":{\"firstTopUpTimeInSeconds\":\"0\"}}";

		readonly System.Collections.Generic.List<string> prefabs = new System.Collections.Generic.List<string>();

		// A prefab's layout as a view reads it: its root view (children added by the caller), until Clear.
		T Prefab<T>(string path) where T : Component
		{
			GameObject prefab = Resources.Load<GameObject>(path);
			Resources.Provide(path, prefab);
			prefabs.Add(path);
			return prefab.GetComponent<T>();
		}

		void Clear(string folder)
		{
			foreach (string path in prefabs) Resources.Provide(path, null);
			GameScene.Clear();
			Directory.Delete(folder, true);
		}

		// An arena opponent as the server sends it: two heroes of level 1.
		const string Opponent = "{\"id\":\"ID\",\"rank\":38,\"fullName\":\"Mira\",\"level\":9,\"avatar\":\"\",\"winCount\":5,\"secondArenaPoint\":330,"
			+ "\"formation\":{\"configId\":0,\"enhanceLevel\":0},\"heroes\":[{\"configId\":101,\"level\":1,\"upgradeLevel\":0,\"posInTeam\":0,\"equipments\":[]},"
			+ "{\"configId\":102,\"level\":1,\"upgradeLevel\":0,\"posInTeam\":1,\"equipments\":[]}]}";

		static string User(string more, int exp = 100000)
		{
			return "{\"UserData\":{\"userId\":\"u1\",\"displayName\":\"Mira\",\"exp\":" + exp + ",\"gold\":5000,\"gem\":100," + Heroes + more + "}}";
		}

		// The loading scene (its view placed) loads the next scene.
		internal static void Loading(string scene)
		{
			Assert.Equal("Loading", Application.loadedLevelName);
			GameScene.Loading();
			Assert.Equal(scene, Application.loadedLevelName);
		}

		// After the login, the main screen's battle button, then a button of the battle menu.
		static void BattleMenu(System.Func<BattleMenuPopup, rot.main.view.ButtonView> button)
		{
			Loading("MainScene");
			UICamera.Click(GameScene.MainScreen().battleBtn.gameObject);
			Engine.Run(2);
			UICamera.Click(button(Object.FindObjectOfType<BattleMenuPopup>()).gameObject);
			Engine.Run(5);
		}

		// The battle scene with its cameras (the UI's under the UI root) and its start object.
		internal static void Battle<TStart>(string scene) where TStart : Component
		{
			Loading(scene);
			new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
			GameObject ui = new GameObject("Camera");
			ui.transform.parent = new GameObject("UI Root").transform;
			ui.AddComponent<Camera>();
			ui.AddComponent<UICamera>();
			new GameObject("start").AddComponent<TStart>();
			Engine.Run(5);
		}

		[Fact]
		public void TheArenaListsOpponentsAndAPvpBattleRunsToItsEnd()
		{
			string folder = SignInAndSettingsTests.Folder("uservariables.json", User(",\"pvpData\":{\"currentRank\":40,\"winCount\":3,\"loseCount\":1},"
					+ "\"pvpKey\":{\"bonusKey\":3,\"fullyRecoveredTime\":\"0\",\"interval\":600,\"maxKey\":5}"),
				// the server's list holds the player itself, which the game leaves out
				"PVP_FIND_OPPONENTS.json", "{\"opponents\":[" + Opponent.Replace("ID", "u1") + "," + Opponent.Replace("ID", "o1").Replace("Mira", "Oran") + ","
					+ Opponent.Replace("ID", "o2").Replace("Mira", "Bo") + "]}",
				"PVP_START_BATTLE.json", "{\"data\":{\"battleId\":\"b1\",\"currentKey\":2,\"seed\":7}}",
				"PVP_END_BATTLE.json", "{\"data\":{\"result\":true,\"previousRank\":40,\"currentRank\":30,\"opponentName\":\"Oran\"}}");
			try
			{
				GameScene.SignIn(folder);
				// the arena prefab's layout: its view, two opponent rows in the opponents' table and a card in the team's
				Transform prefab = Prefab<ArenaPopup>("GUIPrefabs/Arena/ArenaPopup").transform;
				prefab.Find("table_opponents/1").GetComponent<ArenaOpponentView>();
				prefab.Find("table_opponents/2").GetComponent<ArenaOpponentView>();
				prefab.Find("table_hero/1").GetComponent<ArenaCardView>();
				Prefab<PvpResultView>("GUIPrefabs/Result/PvPResult");
				BattleMenu(m => m.arenaBtn);
				ArenaPopup arena = Object.FindObjectOfType<ArenaPopup>();
				ArenaOpponentView[] opponents = arena.table_opponents.GetComponentsInChildren<ArenaOpponentView>(true);
				Assert.Equal(new[] { "Oran", "Bo" }, opponents.Select(o => o.lb_name.text));

				UICamera.Click(opponents[0].btn_fight);
				Engine.Run(5);
				Battle<PvPArenaStart>("PvPArena");
				for (int f = 0; f < 3000 && Service.Get<UserData>().pvpData.currentRank != 30; f++) Engine.Frame();

				Assert.Empty(Engine.Exceptions);
				Assert.True(GameScene.Received["PVP_END_BATTLE"].GetBool("result"));
				Assert.Equal(30, Service.Get<UserData>().pvpData.currentRank);
				Assert.Equal("30", Object.FindObjectOfType<PvpResultView>().lb_rank.text);

				// continue, back to the arena, the second opponent fought and beaten: both fights are in the records, each with its opponent
				File.WriteAllText(Path.Combine(folder, "PVP_END_BATTLE.json"), "{\"data\":{\"result\":true,\"previousRank\":30,\"currentRank\":25,\"opponentName\":\"Oran\"}}");
				UICamera.Click(Object.FindObjectOfType<PvpResultView>().btn_continue);
				Engine.Run(5);
				BattleMenu(m => m.arenaBtn);
				UICamera.Click(Object.FindObjectOfType<ArenaPopup>().table_opponents.GetComponentsInChildren<ArenaOpponentView>(true)[1].btn_fight);
				Engine.Run(5);
				Battle<PvPArenaStart>("PvPArena");
				for (int f = 0; f < 3000 && Service.Get<UserData>().pvpData.currentRank != 25; f++) Engine.Frame();
				Assert.Empty(Engine.Exceptions);
				Assert.Equal(new[] { -10, -5 }, Service.Get<UserData>().pvpData.pvpRecords.Select(r => r.changeRank));
				Assert.Equal(new[] { "o1", "o2" }, Service.Get<UserData>().pvpData.pvpRecords.Select(r => r.opponentId));
			}
			finally
			{
				Clear(folder);
			}
		}

		[Fact]
		public void TheSecondArenaShowsItsLeaderBoardRowsAndItsFightIsApplied()
		{
			string folder = SignInAndSettingsTests.Folder("uservariables.json", User(",\"userSecondArenaData\":{\"leaderBoardRank\":{\"rank\":12,\"arenaPoint\":{\"point\":340}},\"highestRank\":9},"
					+ "\"secondArenaKey\":{\"bonusKey\":3,\"fullyRecoveredTime\":\"0\",\"interval\":600,\"maxKey\":5}").Replace("0}]}", "0},{\"purpose\":\"ARENA_ATTACK\",\"collectedHeroIds\":[1,2],\"formationId\":0}]}"),
				"CHECK_OUT_SECOND_ARENA_LEADER_BOARD.json", "{\"global\":[{\"userId\":\"a\",\"displayName\":\"Ada\",\"avatar\":\"\",\"level\":20,\"rank\":1,\"arenaPoint\":500},"
					+ "{\"userId\":\"o2\",\"displayName\":\"Bo\",\"avatar\":\"\",\"level\":9,\"rank\":2,\"arenaPoint\":900}],\"friend\":[]}",
				"START_SECOND_ARENA_BATTLE.json", "{\"sessionId\":\"s1\",\"secondArenaKeyData\":{\"bonusKey\":2,\"fullyRecoveredTime\":\"0\",\"interval\":600,\"maxKey\":5},\"opponentData\":" + Opponent.Replace("ID", "o2").Replace("Mira", "Bo") + "}",
				"END_SECOND_ARENA_BATTLE.json", "{\"currentArenaPoint\":365,\"currentRank\":10,\"rewards\":[],\"battleLog\":{\"win\":true,\"defenderDisplayName\":\"Bo\"},"
					+ "\"secondVipData\":{},\"secondVipPromotionRewards\":[]}");
			try
			{
				GameScene.SignIn(folder);
				Loading("MainScene");
				GameScene.MainScreen();
				// the season arena, as a shortcut to the arena place (an achievement's go button, leaving an arena battle) opens it
				Service.Get<GoToTakenPlaceManager>().OnClick(GoToTakenPlaceManager.ARENA);
				Engine.Run(5);
				SecondArenaPopup arena = Object.FindObjectOfType<SecondArenaPopup>();
				Assert.Equal(new[] { "12", "340", "9" }, new[] { arena.lb_rank.text, arena.lb_point.text, arena.lb_highestRank.text });
				CurrentLeaderboardRowView[] rows = arena.leaderboard.GetComponentsInChildren<CurrentLeaderboardRowView>();
				Assert.Equal(new[] { "Bo", "Ada" }, System.Array.ConvertAll(rows, r => r.lb_name.text));

				UICamera.Click(arena.btn_fight);
				Engine.Run(2);
				UICamera.Click(Object.FindObjectOfType<ArenaFormationPopup>().btn_fight);
				Engine.Run(5);
				Battle<PvPArenaStart>("PvPArena");
				for (int f = 0; f < 3000 && Service.Get<UserData>().userSecondArenaData.leaderBoardRank.rank != 10; f++) Engine.Frame();

				Assert.Empty(Engine.Exceptions);
				Assert.True(GameScene.Received["END_SECOND_ARENA_BATTLE"].GetBool("win"));
				Assert.Equal(365, Service.Get<UserData>().userSecondArenaData.leaderBoardRank.arenaPoint.point);
				Assert.Equal(10, Service.Get<UserData>().userSecondArenaData.leaderBoardRank.rank);
			}
			finally
			{
				Clear(folder);
			}
		}

		[Fact]
		public void ACrusadeBattleIsStartedFoughtAndEndedAndItsShopBuys()
		{
			string island = "{\"id\":ID,\"rewards\":[],\"opponentData\":{\"userId\":\"o3\",\"displayName\":\"Cy\",\"userLevel\":9,\"formation\":{\"configId\":0,\"enhanceLevel\":0},"
				+ "\"heroes\":[{\"configId\":101,\"level\":1,\"upgradeLevel\":0,\"maxHp\":100,\"currentHp\":100,\"equipments\":[]},"
				+ "{\"configId\":102,\"level\":1,\"upgradeLevel\":0,\"maxHp\":100,\"currentHp\":100,\"equipments\":[]}]}}";
			string folder = SignInAndSettingsTests.Folder("uservariables.json", User(",\"cp\":300,\"crusadeData\":{\"nodes\":[" + island.Replace("ID", "1") + "," + island.Replace("ID", "2")
					+ "],\"openedTreasures\":[],\"deadHeroes\":[],\"bingo\":{\"winCount\":0,\"hitNode\":-1,\"rewards\":[]},\"resetCount\":1}").Replace("\"SCENARIO_1\"", "\"CRUSADE\""),
				"START_CRUSADE.json", "{\"sessionId\":\"c1\",\"nodeId\":1,\"seed\":5}",
				"END_CRUSADE.json", "{\"battleId\":\"c1\",\"nodeId\":1,\"result\":true,\"deadHeroes\":[],\"heroesStatus\":[{\"configId\":101,\"currentHp\":0},{\"configId\":102,\"currentHp\":0}],"
					+ "\"currentGold\":5600,\"currentCp\":420,\"rewards\":[],\"bingoHit\":false}",
				"BUY_ITEM.json", "{\"currentGold\":5600,\"currentGem\":100,\"currentCp\":320,\"result\":[],\"shopData\":{}}");
			try
			{
				GameScene.SignIn(folder);
				Prefab<CrusadeResultView>("GUIPrefabs/Result/CrusadeResult");
				Prefab<ShopItemView>("GUIPrefabs/Shop/ShopItem");
				BattleMenu(m => m.crusadeBtn);
				Loading("CrusadeMap");
				// the crusade map scene's views, its two islands in the map's layout
				GameObject map = Resources.Load<GameObject>("CrusadeMap");
				map.GetComponent<CrusadeMapView>().islands = new[] { new GameObject("island1"), new GameObject("island2") };
				CrusadeMapView islands = ((GameObject)Object.Instantiate(map)).GetComponent<CrusadeMapView>();
				CrusadeScreenView screen = ((GameObject)Object.Instantiate(Resources.Load<GameObject>("CrusadeScreen"))).GetComponent<CrusadeScreenView>();
				Engine.Run(3);
				UICamera.Click(islands.islands[1]);
				Engine.Run(2);
				var info = Object.FindObjectOfType<CrusadeIslandInfoPopup>();
				Assert.False(info.btn_attack.activeSelf);
				UICamera.Click(islands.islands[0]);
				UICamera.Click(info.btn_attack);
				Engine.Run(5);
				Battle<OnCrusadeBattleStart>("CrusadeBattle");
				Engine.Run(3000);

				Assert.True(GameScene.Received["END_CRUSADE"].GetBool("result"));
				Assert.True(Service.Get<rot.net.CrusadeData>().isNodeDown(1));
				Assert.Equal(420, Service.Get<UserData>().cp);
				CrusadeResultView result = Object.FindObjectOfType<CrusadeResultView>();
				Assert.True(result.winGroup.activeSelf);
				UICamera.Click(result.btn_continue);
				Engine.Run(3);
				Loading("CrusadeMap");
				screen = ((GameObject)Object.Instantiate(Resources.Load<GameObject>("CrusadeScreen"))).GetComponent<CrusadeScreenView>();
				Engine.Run(3);
				UICamera.Click(screen.btn_shop);
				Engine.Run(3);
				ShopItemView item = Object.FindObjectOfType<CrusadeShopPopup>().table.GetComponentInChildren<ShopItemView>();
				UICamera.Click(item.btn_buy);
				Engine.Run(5);

				Assert.Empty(Engine.Exceptions);
				Assert.Equal(320, Service.Get<UserData>().cp);
			}
			finally
			{
				Clear(folder);
			}
		}

		[Fact]
		public void ADailyBossBattleRunsToItsEndWithItsRewards()
		{
			string folder = SignInAndSettingsTests.Folder("uservariables.json", User(",\"dailyBossData\":{\"challenges\":[{\"mode\":0,\"enterCountOfDay\":2,\"lastEnterDungeonId\":5001},"
					+ "{\"mode\":1,\"enterCountOfDay\":2,\"lastEnterDungeonId\":0},{\"mode\":2,\"enterCountOfDay\":2,\"lastEnterDungeonId\":0}]}"),
				"DAILY_BOSS_START_BATTLE.json", "{\"data\":{\"sessionId\":\"d1\",\"seed\":3}}",
				"DAILY_BOSS_END_BATTLE.json", "{\"data\":{\"currentGold\":\"5900\",\"result\":[{\"type\":\"Gem\",\"quantity\":7}],"
					+ "\"dailyBossData\":{\"challenges\":[{\"mode\":0,\"enterCountOfDay\":1,\"lastEnterDungeonId\":5005}]}}}");
			try
			{
				GameScene.SignIn(folder);
				// the layouts: the daily boss screen's hardest difficulty (over the player's level 18), the team's, the buttons'
				Prefab<DailyBossUI>("GUIPrefabs/DailyBoss/DailyBossUI").transform.Find("SIX").GetComponent<DailyBossDifficultyView>().difficulty = DailyBossDifficulty.SIX;
				TeamAndButtons(Purpose.DAILY_BOSS_GUARDIAN);
				BattleMenu(m => m.dailyBossBtn);
				DailyBossUI screen = Object.FindObjectOfType<DailyBossUI>();
				Assert.Equal(DailyBossDifficulty.ONE, DailyBossManager().DailyBossDifficultySelected);
				UICamera.Click(screen.GetComponentInChildren<DailyBossDifficultyView>().sp_bg.gameObject);
				Assert.Equal(DailyBossDifficulty.ONE, DailyBossManager().DailyBossDifficultySelected);

				UICamera.Click(screen.btn_enter);
				Engine.Run(3);
				UICamera.Click(Object.FindObjectOfType<DailyBossBriefingPopup>().btn_start);
				Engine.Run(5);
				Battle<DailyDungeonStart>("DailyDungeon");
				Assert.Equal(5001, Service.Get<DungeonData>().CurrentDungeon.id);
				Engine.Run(30);
				UICamera.Click(Object.FindObjectOfType<ButtonControllerView>().autoBtn.gameObject);
				for (int f = 0; f < 3000 && Service.Get<UserData>().gold != 5900; f++) Engine.Frame();

				Assert.Empty(Engine.Exceptions);
				Assert.True(Service.Get<CacheServerRequestData>().GetDailyBossEnd().IsWin());
				Assert.Equal(5900, Service.Get<UserData>().gold);
				Assert.Equal(107, Service.Get<UserData>().gem);
				Assert.Equal(1, Service.Get<UserData>().dailyBossData.challenges[0].enterCountOfDay);
			}
			finally
			{
				Clear(folder);
			}
		}

		// The layouts a team battle's briefing and battle read: the team panel's tab, cards and leader skills, and the
		// battle's buttons.
		void TeamAndButtons(Purpose purpose)
		{
			Prefab<ButtonControllerView>("GUIPrefabs/Ingame/ButtonController");
			Transform team = Prefab<TeamView>("GUIPrefabs/Popup/Team").transform;
			team.Find("Tabs/" + purpose).GetComponent<TeamTabView>().pupose = purpose;
			team.Find("Tabs").GetComponent<UITable>();
			for (int i = 0; i < 5; i++) team.Find("Cards/" + i).GetComponent<CardView>();
			team.Find("Leader").GetComponent<TeamLeaderInfo>().skillViews = new[] { 0, 1, 2 }.Select(i => team.Find("Leader/" + i).GetComponent<SelectHeroSkillView>()).ToArray();
		}

		static DailyBossDataManager DailyBossManager()
		{
			return Service.Get<DailyBossDataManager>();
		}

		[Fact]
		public void ADefenseBattleRunsThroughItsWavesToItsEndAndTheDefenseShopBuys()
		{
			string folder = SignInAndSettingsTests.Folder("uservariables.json", User(",\"dp\":300,\"defenseModeData\":{\"remainingEnterCount\":2,\"defensePoint\":0}", 45000),
				"BUY_ITEM.json", "{\"currentGold\":5000,\"currentGem\":100,\"currentDp\":200,\"result\":[],\"shopData\":{}}",
				"DEFENSE_MODE_START_BATTLE.json", "{\"data\":{\"sessionId\":\"f1\",\"seed\":4,\"chestData\":{\"ids\":[11],\"items\":[{\"type\":\"Gold\",\"quantity\":1000}],\"waves\":[1]}}}",
				"DEFENSE_MODE_KILL_MONSTER.json", "{\"data\":{\"currentDp\":20,\"result\":[]}}",
				"DEFENSE_MODE_USE_SKILL.json", "{\"data\":{\"currentDp\":5}}",
				"DEFENSE_MODE_END_BATTLE.json", "{\"data\":{\"defenseModeData\":{\"remainingEnterCount\":1,\"defensePoint\":40},\"result\":[{\"type\":\"Gem\",\"quantity\":5}],\"pickup\":[{\"type\":\"Gold\",\"quantity\":1000}]}}");
			try
			{
				GameScene.SignIn(folder);
				// the layouts: the defense screen's easiest and hardest difficulties (the last over the player's level 14),
				// the team's, the buttons', the shop's items and the defense panel's two portal skills
				Transform ui = Prefab<DefenseModeUI>("GUIPrefabs/DefenseMode/DefenseModeUI").transform;
				ui.Find("ONE").GetComponent<DefenseModeDifficultyView>().difficulty = DefenseModeDifficulty.ONE;
				ui.Find("THREE").GetComponent<DefenseModeDifficultyView>().difficulty = DefenseModeDifficulty.THREE;
				TeamAndButtons(Purpose.DEFENSE_MODE);
				Prefab<ShopItemView>("GUIPrefabs/Shop/ShopItem");
				DefenseModePortalSkillView portal = Prefab<DefenseModePortalSkillView>("GUIPrefabs/Ingame/DefenseInterface");
				portal.GetComponent<DefenseInterfaceView>();
				for (int i = 0; i < 2; i++) portal.skillContainer.transform.Find("Skill" + i).GetComponent<SkillButtonView>();
				BattleMenu(m => m.defenseBtn);
				DefenseModeUI screen = Object.FindObjectOfType<DefenseModeUI>();
				UICamera.Click(screen.btn_shop);
				Engine.Run(3);
				UICamera.Click(Object.FindObjectOfType<DefenseShopPopup>().table.GetComponentInChildren<ShopItemView>().btn_buy);
				Engine.Run(3);
				Assert.Equal(200, Service.Get<UserData>().dp);

				UICamera.Click(screen.transform.Find("THREE").GetComponent<DefenseModeDifficultyView>().sp_bg.gameObject);
				UICamera.Click(screen.btn_enter);
				Engine.Run(3);
				Assert.Null(Object.FindObjectOfType<DefenseModeBriefingPopup>());
				UICamera.Click(screen.transform.Find("ONE").GetComponent<DefenseModeDifficultyView>().sp_bg.gameObject);
				UICamera.Click(screen.btn_enter);
				Engine.Run(3);
				UICamera.Click(Object.FindObjectOfType<DefenseModeBriefingPopup>().btn_start);
				Engine.Run(5);
				Battle<DefenseDungeonStart>("DefenseDungeon");
				Engine.Run(30);
				UICamera.Click(Object.FindObjectOfType<ButtonControllerView>().autoBtn.gameObject);
				TemporaryCollectedRewardData collected = Service.Get<TemporaryCollectedRewardData>();
				for (int f = 0; f < 1000 && collected.GetTotalDp() == 0; f++) Engine.Frame();
				Assert.Equal(20, collected.GetTotalDp());
				// the first wave's chest came, with the panel's notice
				Assert.Equal(LocalizationText.MYSTIC_CHEST_NOTI, Object.FindObjectOfType<DefenseInterfaceView>().lb_chestNotice.text);
				UICamera.Click(Object.FindObjectOfType<DefenseModePortalSkillView>().skillContainer.GetComponentInChildren<SkillButtonView>().gameObject);
				Engine.Run(3);
				Assert.Equal(5, collected.GetTotalDp());
				for (int f = 0; f < 6000 && Service.Get<UserData>().defenseModeData.defensePoint != 40; f++) Engine.Frame();

				Assert.Empty(Engine.Exceptions);
				Assert.Equal(2, Service.Get<CacheServerRequestData>().GetDefenseModeEndBattle().GetCleardWave());
				Assert.Equal(new[] { 11 }, GameScene.Received["DEFENSE_MODE_END_BATTLE"].GetIntArray("openedChestIds"));
				Assert.Equal(1, Service.Get<UserData>().defenseModeData.remainingEnterCount);
				Assert.Equal(105, Service.Get<UserData>().gem);
				Assert.Equal(5000 + 1000, Service.Get<UserData>().gold);
			}
			finally
			{
				Clear(folder);
			}
		}
	}
}
