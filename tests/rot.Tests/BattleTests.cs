using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Text.RegularExpressions;
using Artemis;
using drataTo.Utils.Core;
using rot.main;
using rot.main.components;
using rot.main.datamanager;
using UnityEngine;
using Xunit;

namespace rot.Tests
{
	// Scenario battles from the game's start: the dungeon's briefing, the BattleArena scene as it holds its start
	// object, Camera.main and the UI root, the fight run over frames by the game's own systems.
	public class BattleTests
	{
		// the commands the game sends
		static readonly System.Collections.Generic.List<string> sent = new System.Collections.Generic.List<string>();
		// the end request the battle sent
		static SendScenarioBattleEndObject end;

		const string StartAnswer = "{\"data\":{\"battleId\":\"b1\",\"seed\":7,\"buffGoldEventTimeLeft\":\"0\",\"scenarioMysticChestRewards\":[],\"toBeDroppedItems\":[]}}";
		const string EndAnswer = "{\"data\":{\"victoryRewards\":[],\"battleDuration\":30,\"star\":3,\"goldAmount\":\"5200\",\"userExpAmount\":\"10\",\"heroExp\":{}," +
			"\"receivedScenarioStarChests\":[],\"eventDrops\":[],\"dungeonCompletionGiftRewards\":[],\"mysticChestRewards\":[],\"secondVipPromotionRewards\":[]}}";

		// The new player with room for heroes, the first dungeon open (or won in that time), and the scenario keys full at
		// the given time.
		static string Folder(long recovered, params string[] files)
		{
			return Folder(recovered, -1, files);
		}

		static string Folder(long recovered, int progress, params string[] files)
		{
			string folder = Path.Combine(Path.GetTempPath(), "rot-battle-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			File.WriteAllText(Path.Combine(folder, "uservariables.json"), File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "NewPlayer", "uservariables.json"))
				.Replace("\"scenarioKey\": {\"bonusKey\": 0, \"fullyRecoveredTime\": \"0\"", "\"scenarioKey\": {\"bonusKey\": 0, \"fullyRecoveredTime\": \"" + recovered + "\"")
				.Replace("\"UserData\": {", "\"UserData\": {\"mapData\": {\"scenarioProgresses\": [{\"scenarioId\": 1, \"progress\": " + progress + "}]}, "));
			for (int i = 0; i < files.Length; i += 2) File.WriteAllText(Path.Combine(folder, files[i]), files[i + 1]);
			return folder;
		}

		// A dungeon won in three stars is raided with the tickets the multiple raid counts: each pays its keys and a
		// ticket, and counts as a clear.
		[Fact]
		public void AThreeStarDungeonIsRaidedWithItsTickets()
		{
			string round = "{\"rewardExp\":10,\"rewardGold\":60,\"pickupReward\":{\"type\":\"GOLD\",\"quantity\":60},\"heroExpDataList\":[],\"secondVipPromotionRewards\":[]}";
			string folder = Folder(0, 50, "USE_MULTIPLE_RAID_TICKET.json", "{\"data\":{\"rewards\":[" + string.Join(",", new[] { round, round, round, round, round }) +
				"],\"currentGold\":\"5000\",\"currentExp\":\"50\",\"eventDrops\":[]}}");
			try
			{
				StartDungeon(folder, false);
				// the raid result's layout: its grid of a reward row (with its gold curve) for each raid and the exp row with the player's
				GameObject raided = Resources.Load<GameObject>("GUIPrefabs/Popup/RaidSuccessfulPopup");
				RaidSucessfulPopup popup = raided.GetComponent<RaidSucessfulPopup>();
				popup.grid = raided.transform.Find("Grid").GetComponent<UIGrid>();
				for (int i = 0; i < 10; i++) popup.grid.transform.Find("Reward" + i).GetComponent<RaidRewardView>().animationCurve = AnimationCurve.Linear(0, 0, 1, 1);
				popup.grid.transform.Find("Exp/User").GetComponent<RaidUserExpView>();
				popup.grid.transform.Find("Exp").GetComponent<RaidExpView>();
				Resources.Provide("GUIPrefabs/Popup/RaidSuccessfulPopup", raided);
				UICamera.Click(UnityEngine.Object.FindObjectOfType<DungeonBriefingPopup>().btn_raid);
				Engine.Run(3);
				UICamera.Click(UnityEngine.Object.FindObjectOfType<rot.main.view.RaidPreparationPopup>().raidMultipleBtn.gameObject);
				Engine.Run(10);

				Assert.Empty(Engine.Exceptions);
				Assert.Equal(0, Service.Get<UserData>().numOfRaidTickets);
				Assert.Equal(60 - 5 * 6, Service.Get<UserData>().dungeonKeys);
				Assert.Equal(5000 + 5 * 60, Service.Get<UserData>().gold);
				Assert.Equal(5, Service.Get<WorldMapData>().GetEnterCount(1));
			}
			finally
			{
				Resources.Provide("GUIPrefabs/Popup/RaidSuccessfulPopup", null);
				Clear(folder);
			}
		}

		// The world map (below), its first dungeon's node tapped, its briefing entered, and its start button pressed.
		static void StartDungeon(string folder, bool start = true, Action<rot.main.view.MainScreenView> toMap = null)
		{
			GameObject map = WorldMap(folder, toMap);
			UICamera.Click(map.transform.Find("Regions/Region1/Node0").gameObject);
			Engine.Run(3);
			UICamera.Click(map.GetComponentInChildren<rot.main.view.DungeonInfoView>().enterBtn.gameObject);
			Engine.Run(3);
			if (!start) return;
			UICamera.Click(UnityEngine.Object.FindObjectOfType<DungeonBriefingPopup>().btn_start);
			Engine.Run(10);
		}

		// Signed in, the prefabs' layouts given (the team panel's tabs, cards and leader skills; the battle's buttons),
		// the main screen reached.
		static rot.main.view.MainScreenView MainScreen(string folder)
		{
			sent.Clear();
			GameScene.SignIn(folder).OnSendRequestEvent += sent.Add;
			Service.Get<SignalManager>().sendScenarioBattleEndSignal.AddListener(e => end = e);
			Service.Get<SignalManager>().sendScenarioEliteBattleEndSignal.AddListener(e => end = e);
			GameObject team = Resources.Load<GameObject>("GUIPrefabs/Popup/Team");
			team.GetComponent<TeamView>();
			team.transform.Find("Tabs/SCENARIO_1").GetComponent<TeamTabView>().pupose = Purpose.SCENARIO_1;
			for (int i = 0; i < 5; i++) team.transform.Find("Cards/" + i).GetComponent<CardView>();
			TeamLeaderInfo info = team.transform.Find("LeaderInfo").GetComponent<TeamLeaderInfo>();
			info.skillViews = new SelectHeroSkillView[3];
			for (int i = 0; i < 3; i++) info.skillViews[i] = info.transform.Find("Skill" + i).GetComponent<SelectHeroSkillView>();
			Resources.Provide("GUIPrefabs/Popup/Team", team);
			GameObject buttons = Resources.Load<GameObject>("GUIPrefabs/Ingame/ButtonController");
			buttons.GetComponent<ButtonControllerView>();
			Resources.Provide("GUIPrefabs/Ingame/ButtonController", buttons);

			GameScene.Loading();
			return GameScene.MainScreen();
		}

		// The world map reached from the main screen (above; its scenario button, or toMap).
		static GameObject WorldMap(string folder, Action<rot.main.view.MainScreenView> toMap = null)
		{
			rot.main.view.MainScreenView main = MainScreen(folder);
			if (toMap != null) toMap(main);
			else UICamera.Click(main.scenarioBtn.gameObject);
			Engine.Run(3);
			GameScene.Loading();
			// the world map's scene holds its regions of dungeon nodes and the dungeon info panel
			GameObject map = Resources.Load<GameObject>("WorldMap");
			map.GetComponent<rot.main.view.WorldMapView>();
			for (int r = 1; r <= 2; r++)
				for (int n = 0; n < 12; n++) map.transform.Find("Regions/Region" + r + "/Node" + n).GetComponent<rot.main.view.DungeonNodeView>();
			foreach (Transform region in map.transform.Find("Regions")) region.GetComponent<rot.main.view.RegionView>();
			map.transform.Find("Regions").GetComponent<rot.main.view.WorldRegionView>();
			map.transform.Find("Info").GetComponent<rot.main.view.DungeonInfoView>();
			// the map's star progress bar and its chests
			map.transform.Find("StarProgress").GetComponent<rot.main.starchest.MapStarProgressView>();
			for (int i = 0; i < 2; i++) map.transform.Find("StarProgress/Chest" + i).GetComponent<rot.main.starchest.StarChestView>().index = i + 1;
			map = (GameObject)UnityEngine.Object.Instantiate(map);
			Engine.Run(3);
			return map;
		}

		// The loading scene's view loads the battle scene, which holds its start object, the UI root with its camera and
		// the main camera; the player turns the auto fight on.
		static void EnterBattle(string scene = "BattleArena", Func<MonoBehaviour> start = null)
		{
			GameScene.Loading();
			for (int i = 0; i < 100 && Application.loadedLevelName != scene; i++) Engine.Frame();
			GameObject ui = new GameObject("Camera");
			ui.transform.parent = new GameObject("UI Root").transform;
			ui.AddComponent<Camera>();
			ui.AddComponent<UICamera>();
			new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
			if (start != null) start();
			else new GameObject("BattleArenaStart").AddComponent<BattleArenaStart>();
			Engine.Run(60);
			UICamera.Click(UnityEngine.Object.FindObjectOfType<ButtonControllerView>().autoBtn.gameObject);
		}

		// A config the run's server sends in place of the shipped one, packaged as DOWNLOAD_CONFIG answers are.
		static string Config(string name, string text)
		{
			var gzip = new MemoryStream();
			using (var z = new GZipStream(gzip, CompressionMode.Compress)) z.Write(Encoding.UTF8.GetBytes(text));
			return "{\"data\":{\"configName\":\"" + name + "\",\"configContent\":\"" + Convert.ToBase64String(gzip.ToArray()) + "\"}}";
		}

		// The shipped MonsterConfig, changed, as the server's DOWNLOAD_CONFIG answer.
		static string Monsters(Func<string, string> change)
		{
			return Config("MonsterConfig", change(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Resources", "Config", "MonsterConfig.json"))));
		}

		static void Clear(string folder)
		{
			Resources.Provide("GUIPrefabs/Popup/Team", null);
			Resources.Provide("GUIPrefabs/Ingame/ButtonController", null);
			GameScene.Clear();
			Directory.Delete(folder, true);
		}

		[Fact]
		public void ADungeonStartedFromItsBriefingIsFoughtSceneBySceneToAWinAndItsRewardsApplied()
		{
			// the server gives the battle a mystic chest of gems
			string folder = Folder(0, "SCENARIO_START_BATTLE.json", StartAnswer.Replace("\"scenarioMysticChestRewards\":[]", "\"scenarioMysticChestRewards\":[{\"type\":\"Gem\",\"quantity\":5}]"),
				"SCENARIO_END_BATTLE.json", EndAnswer);
			try
			{
				StartDungeon(folder);
				Assert.Equal(54, Service.Get<UserData>().dungeonKeys);
				EnterBattle();

				int spawned = 0, hurt = 0;
				for (int f = 0; f < 2500 && Service.Get<UserData>().gold != 5200; f++)
				{
					Engine.Frame();
					foreach (Entity e in Service.Get<EntityWorld>().EntityManager.ActiveEntities)
						if (e.Group == "e" && e.GetComponent<HealthComponent>().CurHealth < e.GetComponent<HealthComponent>().MaxHealth) hurt |= 1 << e.Id % 30;
						else if (e.Group == "e") spawned |= 1 << e.Id % 30;
				}

				Assert.Empty(Engine.Exceptions);
				Assert.Equal(1, Service.Get<DungeonData>().CurrentScenes);
				Assert.Contains("SCENARIO_END_BATTLE", sent);
				// won, with the gold its monsters dropped (the shipped config's: two scenes, 150)
				Assert.True(end.result);
				Assert.Equal(150, end.goldAmount);
				// the win counts for the main quest whose metric it is
				Assert.Equal((int)rot.config.MainQuestMetric.WinAnyScenario, GameScene.Received["UPDATE_QUEST_METRIC"].GetInt("metricId"));
				// the mystic chest stood and was broken, dropping its gems
				Assert.True(end.mysticChestOpened);
				Assert.Contains(Service.Get<TemporaryCollectedRewardData>().GetCollectedRewards(), i => i.type == rot.net.model.ItemInfo.Type.Gem && i.quantity == 5);
				Assert.True(hurt != 0 && spawned != 0);
				Assert.Equal(10, Service.Get<UserData>().exp);
				Assert.Equal(3, Service.Get<WorldMapData>().Rating(1, Service.Get<ConfigManager>().GetDungeonConfig()));
				Assert.True(Service.Get<WorldMapData>().IsScenarioUnlocked(2));
			}
			finally
			{
				Clear(folder);
			}
		}

		// Mobs that hit hard: the leader falls, is revived once for gems (the VIP level's one retry), falls again, and the
		// revive panel, with no retry left, ends the battle lost.
		[Fact]
		public void ALostDungeonIsRevivedOnceThenEndsInDefeat()
		{
			string folder = Folder(0, "SCENARIO_START_BATTLE.json", StartAnswer,
				"DOWNLOAD_CONFIG.MonsterConfig.json", Monsters(m => Regex.Replace(m, "\"atkPw\": [0-9.]+", "\"atkPw\": 5000.0")),
				"SCENARIO_REVIVE.json", "{\"data\":{\"result\":true,\"currentGem\":90}}",
				"SCENARIO_END_BATTLE.json", EndAnswer.Replace("\"star\":3", "\"star\":0").Replace("5200", "5050"));
			try
			{
				StartDungeon(folder);
				EnterBattle();
				ReviveSelectionView revive = null;
				for (int f = 0; f < 1500 && revive == null; f++, Engine.Frame()) revive = UnityEngine.Object.FindObjectOfType<ReviveSelectionView>();
				Assert.Equal("Revive to keep fighting? Revives left: 1", revive.messageLb.text);
				UICamera.Click(revive.continueBtn.gameObject);
				Engine.Run(30);
				Assert.Equal(90, Service.Get<UserData>().gem);
				Assert.True(EntitySystemLeader().GetComponent<HealthComponent>().IsAlive());
				for (int f = 0; f < 1500 && Service.Get<UserData>().gold != 5050; f++) Engine.Frame();

				Assert.Empty(Engine.Exceptions);
				Assert.Equal(1, Service.Get<DungeonData>().reviveTimes);
				Assert.Equal(1, sent.FindAll(c => c == "SCENARIO_REVIVE").Count);
				Assert.Contains("SCENARIO_END_BATTLE", sent);
				Assert.Equal(5050, Service.Get<UserData>().gold);
				Assert.Equal(0, Service.Get<WorldMapData>().Rating(1, Service.Get<ConfigManager>().GetDungeonConfig()));
				Assert.False(Service.Get<WorldMapData>().IsScenarioUnlocked(2));
			}
			finally
			{
				Clear(folder);
			}
		}

		// Elite mode: the battle menu's campaign button, the campaign menu's elite button, the world map in its elite
		// mode, its first elite dungeon (open to the player, as given; its 502 mobs and its boss at 100 HP, as the run's
		// server sends them: the shipped ones outfight a lone level-1 leader, whose 66 a blow meet the elite boss's 190)
		// fought to a win, which the end request tells with the gold dropped; the elite end's answer (no event drops in it)
		// is applied to its clear count.
		[Fact]
		public void AnEliteDungeonStartedFromTheWorldMapsEliteModeIsFoughtToAWinAndItsEndApplied()
		{
			string folder = EliteFolder("-1", "SCENARIO_ELITE_START_BATTLE.json", StartAnswer,
				"SCENARIO_ELITE_END_BATTLE.json", EndAnswer.Replace("\"star\":3", "\"star\":2").Replace("\"eventDrops\":[],", ""),
				"DOWNLOAD_CONFIG.MonsterConfig.json", Monsters(m => Regex.Replace(m, "(\"(502|511)_2\": {[^}]*\"hp\": )[0-9.]+", "${1}100.0")));
			try
			{
				StartDungeon(folder, true, ToEliteMap);
				Assert.Equal(101, Service.Get<DungeonData>().CurrentDungeon.id);
				Assert.Equal(60 - 12, Service.Get<UserData>().dungeonKeys);
				EnterBattle();
				float firstHp = 0;
				for (int f = 0; f < 2500 && Service.Get<UserData>().gold != 5200; f++)
				{
					Engine.Frame();
					foreach (Entity e in Service.Get<EntityWorld>().EntityManager.ActiveEntities)
						if (e.Group == "e" && firstHp == 0) firstHp = e.GetComponent<HealthComponent>().MaxHealth;
				}

				Assert.Empty(Engine.Exceptions);
				// the first wave's mob (the shipped 501 of level 2, 400 HP) has the elite mode's stats (1.2 times)
				Assert.Equal(480, firstHp);
				Assert.Equal(new[] { "SCENARIO_ELITE_START_BATTLE", "SCENARIO_ELITE_END_BATTLE" }, sent.FindAll(c => c.StartsWith("SCENARIO_")));
				// the end request: won, with the gold its monsters dropped (two scenes, 220)
				Assert.True(end.result);
				Assert.Equal(220, end.goldAmount);
				Assert.Equal(10, Service.Get<UserData>().exp);
				Assert.Equal(2, Service.Get<WorldMapData>().Rating(101, Service.Get<ConfigManager>().GetDungeonConfig()));
				// cleared once: the clear count the end sets after its two of a kind count, with no event drops to count
				Assert.Equal(1, Service.Get<WorldMapData>().GetEnterCount(101));
			}
			finally
			{
				Clear(folder);
			}
		}

		// An elite dungeon may be cleared three times a day: a fourth start is refused, unsent and no key paid.
		[Fact]
		public void AnEliteDungeonClearedThreeTimesTodayIsRefused()
		{
			string folder = EliteFolder("2, \"enterCount\": 3", "SCENARIO_ELITE_START_BATTLE.json", StartAnswer);
			try
			{
				StartDungeon(folder, true, ToEliteMap);

				Assert.Empty(Engine.Exceptions);
				Assert.Equal(60, Service.Get<UserData>().dungeonKeys);
				Assert.DoesNotContain("SCENARIO_ELITE_START_BATTLE", sent);
				Assert.Equal(LocalizationText.DUNGEON_REACHED_MAX, UnityEngine.Object.FindObjectOfType<ErrorPopup>().content.text);
			}
			finally
			{
				Clear(folder);
			}
		}

		// The player's data with the first elite dungeon at the given progress.
		static string EliteFolder(string progress, params string[] files)
		{
			string folder = Folder(0, files);
			File.WriteAllText(Path.Combine(folder, "uservariables.json"), File.ReadAllText(Path.Combine(folder, "uservariables.json"))
				.Replace("{\"scenarioId\": 1, ", "{\"scenarioId\": 101, \"progress\": " + progress + "}, {\"scenarioId\": 1, "));
			return folder;
		}

		// The campaign menu's elite button.
		static void ToEliteMap(rot.main.view.MainScreenView main)
		{
			UICamera.Click(Campaign(main).btn_elite);
			Engine.Run(3);
		}

		// The main screen's battle menu, its campaign button: the campaign menu.
		static CampaignMenuPopup Campaign(rot.main.view.MainScreenView main)
		{
			UICamera.Click(main.battleBtn.gameObject);
			Engine.Run(2);
			UICamera.Click(UnityEngine.Object.FindObjectOfType<BattleMenuPopup>().campaignBtn.gameObject);
			Engine.Run(2);
			return UnityEngine.Object.FindObjectOfType<CampaignMenuPopup>();
		}

		// Star chests: the first map's four dungeons won in three stars open its 12-star chest, claimed from its
		// reward popup with its reward applied; the 36-star chest's collect is refused with the code's tooltip.
		[Fact]
		public void AMapsStarsOpenItsChestWhichIsClaimedWithItsRewardApplied()
		{
			string folder = Folder(0, 50, "CLAIM_SCENARIO_STAR_CHEST.json", "{\"currentGold\":6000,\"currentGem\":110,\"result\":[{\"type\":\"GOLD\",\"quantity\":1000}," +
				"{\"type\":\"GEM\",\"quantity\":10}],\"receivedScenarioStarChests\":[{\"id\":1,\"claimed\":true}]}");
			File.WriteAllText(Path.Combine(folder, "uservariables.json"), File.ReadAllText(Path.Combine(folder, "uservariables.json"))
				.Replace("{\"scenarioId\": 1, ", "{\"scenarioId\": 2, \"progress\": 50}, {\"scenarioId\": 3, \"progress\": 50}, {\"scenarioId\": 4, \"progress\": 50}, {\"scenarioId\": 1, "));
			try
			{
				rot.main.starchest.MapStarProgressView stars = WorldMap(folder).GetComponentInChildren<rot.main.starchest.MapStarProgressView>();
				// the reward popup's layout: its title in a table, its reward rows
				GameObject prefab = Resources.Load<GameObject>("GUIPrefabs/Popup/StarChestRewardPopup");
				StarChestRewardPopup layout = prefab.GetComponent<StarChestRewardPopup>();
				layout.lb_name = prefab.transform.Find("Title/Name").GetComponent<UILabel>();
				layout.lb_name.transform.parent.gameObject.AddComponent<UITable>();
				for (int i = 0; i < 2; i++) layout.table_item.transform.Find("Reward" + i).GetComponent<ReciveGiftItemView>();
				Resources.Provide("GUIPrefabs/Popup/StarChestRewardPopup", prefab);
				new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
				rot.main.starchest.StarChestView[] chests = stars.GetComponentsInChildren<rot.main.starchest.StarChestView>();
				Assert.Equal("12", stars.lb_star.text);
				UICamera.Click(chests[1].sp_icon.gameObject);
				Engine.Run(2);
				StarChestRewardPopup popup = UnityEngine.Object.FindObjectOfType<StarChestRewardPopup>();
				Assert.Equal("12/36", popup.lb_star.text);
				UICamera.Click(popup.btn_collect);
				Engine.Run(2);
				Assert.Equal("Not enough stars.", UnityEngine.Object.FindObjectOfType<TooltipAtPosition>().lb_text.text);
				Assert.DoesNotContain("CLAIM_SCENARIO_STAR_CHEST", sent);

				UICamera.Click(chests[0].sp_icon.gameObject);
				Engine.Run(2);
				UICamera.Click(popup.btn_collect);
				Engine.Run(3);

				Assert.Empty(Engine.Exceptions);
				Assert.Contains("CLAIM_SCENARIO_STAR_CHEST", sent);
				Assert.Equal(6000, Service.Get<UserData>().gold);
				Assert.Equal(110, Service.Get<UserData>().gem);
				Assert.Equal("chest_1_open", chests[0].sp_icon.spriteName);
				Assert.False(popup.gameObject.activeSelf);
			}
			finally
			{
				Resources.Provide("GUIPrefabs/Popup/StarChestRewardPopup", null);
				Clear(folder);
			}
		}

		static Entity EntitySystemLeader()
		{
			return Artemis.System.EntitySystem.BlackBoard.GetEntry<Entity>("MainCharacter");
		}

		// Tower of devils: the campaign menu's tower button opens the tower screen drawn on the highest floor open,
		// with its reward; its enter button opens the floor's briefing, whose start is answered packaged; TowerArena holds
		// its start object; the final floor's boss (listed first, as the start camera waits on it) is fought until it falls,
		// and the floor's end (its answer with no first-time rewards or event drops) is applied.
		const string TowerScreen = "GUIPrefabs/TowerOfDevil/TowerOfDevilUI";

		[Fact]
		public void ATowerFloorIsStartedFoughtAndEndedWithItsResultApplied()
		{
			string key = "{\"bonusKey\":0,\"fullyRecoveredTime\":\"" + (DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 600) + "\",\"interval\":600,\"maxKey\":5}";
			string folder = Folder(0, "TOWER_START_BATTLE.json", "{\"data\":{\"battleId\":\"t1\",\"seed\":3,\"currentKey\":" + key + "}}",
				"TOWER_END_BATTLE.json", "{\"data\":{\"currentGold\":\"6000\",\"currentGem\":120,\"currentClover\":\"0\",\"result\":true,\"rewards\":[],\"secondVipPromotionRewards\":[]}}",
				"DOWNLOAD_CONFIG.MonsterConfig.json", Monsters(m => m.Replace("\"atkPw\": 160.0, \"hp\": 1600.0", "\"atkPw\": 10.0, \"hp\": 400.0")));
			// the player has the tower's last floor open
			File.WriteAllText(Path.Combine(folder, "uservariables.json"), File.ReadAllText(Path.Combine(folder, "uservariables.json"))
				.Replace("{\"scenarioId\": 1, ", "{\"scenarioId\": 1002, \"progress\": -1}, {\"scenarioId\": 1, ")
				.Replace("\"inventoryData\": {", "\"inventoryData\": {\"shardCollectItems\": [], "));
			try
			{
				rot.main.view.MainScreenView main = MainScreen(folder);
				// the tower screen's layout: its floor, monsters, reward and friends panels
				GameObject screen = Resources.Load<GameObject>(TowerScreen);
				screen.GetComponent<rot.main.view.ToDTower.TowerOfDevilUI>();
				screen.transform.Find("Floor").GetComponent<rot.main.view.ToDTower.ToDFloorView>();
				screen.transform.Find("Monsters").GetComponent<rot.main.view.ToDTower.ToDFloorMonsterInfoView>();
				screen.transform.Find("Reward").GetComponent<ToDFloorRewardView>();
				screen.transform.Find("Friends").GetComponent<rot.main.view.ToDTower.ToDFloorChallengerListView>();
				Resources.Provide(TowerScreen, screen);
				UICamera.Click(Campaign(main).btn_tower);
				Engine.Run(3);
				rot.main.view.ToDTower.TowerOfDevilUI tower = UnityEngine.Object.FindObjectOfType<rot.main.view.ToDTower.TowerOfDevilUI>();
				Assert.Equal("2", tower.GetComponentInChildren<rot.main.view.ToDTower.ToDFloorView>().lb_floor.text);
				Assert.Equal("x 20", tower.GetComponentInChildren<ToDFloorRewardView>().explain.text);
				UICamera.Click(tower.btn_enter);
				Engine.Run(3);
				UICamera.Click(UnityEngine.Object.FindObjectOfType<TowerBriefingPopup>().btn_start);
				Engine.Run(10);
				Assert.Equal(4, Service.Get<UserData>().GetTowerKey());
				EnterBattle("TowerArena", () => new GameObject("TowerArenaStart").AddComponent<TowerArenaStart>());
				float bossHp = float.MaxValue;
				for (int f = 0; f < 1500 && Service.Get<UserData>().gold != 6000; f++)
				{
					Engine.Frame();
					Entity boss = Service.Get<EntityWorld>() == null ? null : Service.Get<EntityWorld>().TagManager.GetEntity("b");
					if (boss != null) bossHp = Math.Min(bossHp, boss.GetComponent<HealthComponent>().CurHealth);
				}

				Assert.Empty(Engine.Exceptions);
				Assert.True(bossHp < 400);
				Assert.Equal(6000, Service.Get<UserData>().gold);
				Assert.Equal(120, Service.Get<UserData>().gem);
				// won (the tower's rules win only when the boss falls), and the floor counts as cleared
				Assert.True(Service.Get<CacheServerRequestData>().GetTowerEndRequest().result);
				Assert.True(Service.Get<WorldMapData>().GetScenarioProgress(1002).IsCleared());
			}
			finally
			{
				Resources.Provide(TowerScreen, null);
				Clear(folder);
			}
		}

		[Fact]
		public void StartingWithTooFewKeysIsRefused()
		{
			string folder = Folder(DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 57 * 300, "SCENARIO_START_BATTLE.json", StartAnswer);
			try
			{
				StartDungeon(folder);

				Assert.Empty(Engine.Exceptions);
				Assert.Equal(3, Service.Get<UserData>().dungeonKeys);
				Assert.DoesNotContain("SCENARIO_START_BATTLE", sent);
				Assert.Equal(LocalizationText.DUNGEON_NOT_ENOUGH_KEY, UnityEngine.Object.FindObjectOfType<ErrorPopup>().content.text);
			}
			finally
			{
				Clear(folder);
			}
		}
	}
}
