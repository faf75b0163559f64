using System.Collections;
using System.Collections.Generic;
using Artemis.System;
using drataTo.Utils.Core;
using rot.main;
using rot.main.datamanager;
using rot.utils;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using Sfs2X.Entities.Variables;
using strange.extensions.context.impl;
using UnityEngine;
using Xunit;

namespace rot.Tests
{
	public class DataTests : System.IDisposable
	{
		// The "UserData" user variable as the server sends it: hero 1 wears weapon 11; weapon 12 and
		// armor 13 (grade 6) lie free.
		const string ServerUserData = @"{
			""userId"": ""u1"", ""displayName"": ""Tester"", ""gold"": 1500, ""gem"": 30,
			""tutorialData"": { ""progress"": [1, 2] },
			""mainQuestData"": { ""questsStatuses"": [ { ""id"": 7 }, { ""id"": 3 } ] },
			""teamData"": { ""teams"": [ { ""purpose"": ""SCENARIO_1"", ""collectedHeroIds"": [1] } ] },
			""inventoryData"": { ""maxHeroSlot"": 20,
				""heroCollectItems"": [ { ""collectId"": 1, ""configId"": 101, ""type"": ""HERO"", ""level"": 3,
					""equipmentCollectIds"": [11], ""skillData"": { ""skills"": [] } } ],
				""equipmentCollectItems"": [
					{ ""collectId"": 11, ""type"": ""EQUIPMENT"", ""uncompressedConfigId"": { ""type"": ""Weapon"", ""quality"": ""Orange"", ""grade"": 3 } },
					{ ""collectId"": 12, ""type"": ""EQUIPMENT"", ""uncompressedConfigId"": { ""type"": ""Weapon"", ""quality"": ""Blue"", ""grade"": 2 } },
					{ ""collectId"": 13, ""type"": ""EQUIPMENT"", ""uncompressedConfigId"": { ""type"": ""Armor"", ""quality"": ""Blue"", ""grade"": 6 } } ] }
		}";

		// The game started as the host starts it, then the server's user variable reaches the listener's signal.
		static void ReceiveServerUserData()
		{
			Engine.Reset();
			GameScene.Place();
			Engine.Run(60);

			var user = new SFSUser(1, "u1", true);
			user.SetVariable(new SFSUserVariable("UserData", SFSObject.NewFromJsonData(ServerUserData)));
			var binder = ((SignalContext)Context.firstContext).injectionBinder;
			binder.GetInstance<OnUserUpdateVariablesSignal>().Dispatch(user, new ArrayList { "UserData" });
		}

		public void Dispose()
		{
			GameScene.Clear();
		}

		[Fact]
		public void UserDataFromTheServerVariableBecomesTheClientsDataTeamAndInventory()
		{
			ReceiveServerUserData();

			var userData = Service.Get<UserData>();
			Assert.Equal("Tester", userData.name);
			Assert.Equal(1500, userData.gold);
			Assert.Equal(20, userData.inventoryData.maxHeroSlot);
			Assert.Equal(3, userData.mainQuestData.questsStatuses[0].id);
			Assert.True(Service.Get<TutorialManager>().IsComplete(2));
			Assert.True(Service.Get<UserTeam>().InTeam(Purpose.SCENARIO_1, 1));
			HeroCollectData hero = Service.Get<UserCollectData>().GetHeroCollectData(1);
			Assert.Equal(101, hero.ID);
			Assert.Equal(11, hero.equipmentIDs[0]);
			Assert.Equal(-1, hero.equipmentIDs[1]);
			Assert.True(Service.Get<GameStaticData>().finishGetUserData);
		}

		[Fact]
		public void EquipmentWornByAHeroIsNoMaterialAndOnlyFreeEquipmentOfTheTypeEnhances()
		{
			ReceiveServerUserData();
			UserCollectData collect = Service.Get<UserCollectData>();

			Assert.Equal(1, collect.GetEquipmentCollectData(11).GetCurrentHeroUse());
			Assert.Equal(new[] { 12 }, Ids(collect.EquipmentList(null, new GetEquipmentMaterialRule())));
			Assert.Empty(collect.EquipmentList(null, new GetEquipmentEnhanceRule(EquipmentType.WEAPON, 12)));
			Assert.Equal(new[] { 13 }, Ids(collect.EquipmentList(null, new GetEquipmentEnhanceRule(EquipmentType.ARMOR, 12))));

			collect.RemoveHero(1);
			Assert.Equal(-1, collect.GetEquipmentCollectData(11).GetCurrentHeroUse());
			Assert.Equal(new[] { 11 }, Ids(collect.EquipmentList(null, new GetEquipmentEnhanceRule(EquipmentType.WEAPON, 12))));
		}

		static int[] Ids(System.Collections.Generic.List<ICollectData> items)
		{
			var ids = new int[items.Count];
			for (int i = 0; i < ids.Length; i++)
			{
				ids[i] = items[i].collectID;
			}
			System.Array.Sort(ids);
			return ids;
		}

		[Fact]
		public void CompressedEquipmentIdParsesAndAMalformedOneFallsBackToAGradeSixWeapon()
		{
			var id = new rot.net.EquipmentConfigId().ParseFromString("ar4.atkPwValue_120.Purple_1[atkPwValue_5|atkPwValue_7]");
			Assert.Equal(rot.net.EquipmentType.Armor, id.type);
			Assert.Equal(4, id.grade);
			Assert.Equal(rot.net.Quality.Purple, id.quality);
			Assert.Equal(120, id.GetBasicStats().value);
			Assert.Equal(2, id.GetBonusStats().Length);

			var broken = new rot.net.EquipmentConfigId().ParseFromString("??");
			Assert.Equal(rot.net.EquipmentType.Weapon, broken.type);
			Assert.Equal(6, broken.grade);
		}

		const string HeroConfigJson = @"{
			""advance"": {
				""201"": { ""id"": 201, ""name"": ""Squire"", ""grade"": 3, ""group"": 7, ""groupName"": ""Knights"", ""visible"": 1 },
				""202"": { ""id"": 202, ""name"": ""Paladin"", ""grade"": 1, ""group"": 7, ""groupName"": ""Knights"", ""visible"": 1 },
				""203"": { ""id"": 203, ""name"": ""Hidden"", ""grade"": 2, ""group"": 7, ""groupName"": ""Knights"", ""visible"": 0 } },
			""basic"": { ""201_2"": { ""id"": 201, ""level"": 2, ""atkPw"": 55, ""hp"": 300 } }
		}";

		[Fact]
		public void HeroConfigLoadedByTheConfigManagerIsLookedUpByIdAndGroup()
		{
			Engine.Reset();
			Resources.Provide("Config/HeroConfig", new TextAsset(HeroConfigJson));
			try
			{
				bool loaded = false;
				var configs = new ConfigManager(() => loaded = true);
				Engine.Run(100);
				Assert.True(loaded);

				HeroConfig heroes = configs.GetHeroConfig();
				Assert.Equal("Paladin", heroes.FindHeroAdvanceStats(202).name);
				Assert.Null(heroes.FindHeroAdvanceStats(999));
				Assert.Equal(55, heroes.FindHeroBasicStats(201, 2).atkPw);
				Assert.Equal(1000, heroes.FindHeroBasicStats(201, 9).atkPw);

				Assert.Equal(new[] { 202, 201 }, heroes.GetListSubIDWithGroup(7).ToArray());
				Assert.Equal(3, heroes.GetListSubIDWithGroup(7, false).Count);
				Assert.Empty(heroes.GetListSubIDWithGroup(8));
				Assert.Equal(-1, heroes.GetHeroGroupID(203));
				Assert.Equal(7, heroes.GetHeroGroupID(203, false));
			}
			finally
			{
				Resources.Provide("Config/HeroConfig", null);
			}
		}

		// The configs the game ships, as its start loads them: each world map region lists as many dungeons as it asks
		// for (a missing one leaves a gap that the dungeon list's sort fails on), and each scene of each dungeon reads
		// its map, whose spawn cells of the wave hold the monsters the scene spawns, each with its stats.
		[Fact]
		public void ShippedDungeonsLoadTheirMapsAndSpawnMonstersThatExist()
		{
			Engine.Reset();
			GameScene.Place();
			Engine.Run(120);
			ConfigManager configs = Service.Get<ConfigManager>();
			DungeonConfig dungeons = configs.GetDungeonConfig();
			foreach (MapInfo region in dungeons.GetAllDungeonMaps(MapType.DUNGEON))
			{
				Assert.DoesNotContain(null, dungeons.GetDungeons(DungeonMode.NORMAL, region.id, DifficultInfo.NORMAL, region.maxDungeon));
				Assert.DoesNotContain(null, dungeons.GetDungeons(DungeonMode.ELITE, region.id, DifficultInfo.NORMAL, 4));
			}
			foreach (DungeonInfo dungeon in dungeons.dungeon.Values)
			{
				foreach (SceneInfo scene in dungeons.GetScenes(dungeon.id, dungeon.maxScene))
				{
					EntitySystem.BlackBoard.SetEntry("MapData", new MapData { mapName = scene.terrainID });
					new rot.command.LoadMapCmd().Execute();
					MapData map = EntitySystem.BlackBoard.GetEntry<MapData>("MapData");
					List<MobSpawnInfo> mobs = configs.GetMobSpawnConfig().FindMobSpawnsInScene(scene.id);
					Assert.NotEmpty(mobs);
					foreach (MobSpawnInfo mob in mobs)
					{
						Assert.True(configs.GetMonsterConfig().basic.ContainsKey(mob.id + "_" + mob.level), "monster " + mob.id + "_" + mob.level);
						Assert.NotNull(configs.GetHeroConfig().FindHeroAdvanceStats(mob.id));
						foreach (int cell in mob.posList)
						{
							Assert.Contains(map.enemySpawnPositions[mob.wave], c => map.GetCell(c).CellIndex == cell);
						}
					}
				}
			}
		}

		// A level's needExp is the exp from the level before (the progress reads it so): the exp halfway between two
		// levels reads as half the way, and the shipped levels reach the one a guild asks.
		[Fact]
		public void ShippedPlayerLevelsReadTheProgressToTheNextLevel()
		{
			Engine.Reset();
			GameScene.Place();
			Engine.Run(120);
			ConfigManager configs = Service.Get<ConfigManager>();
			int guildLevel = configs.GetConstantConfig().guildCreateLevelRequirement;
			List<UserExp> levels = configs.GetUserDataConfig().GetUserExpWithList();
			UserExp at = levels.Find(e => e.level == guildLevel);
			UserExp next = levels.Find(e => e.level == guildLevel + 1);

			float progress = 0f;
			Assert.Equal(guildLevel, UserTools.GetLevel((at.totalExp + next.totalExp) / 2, ref progress));
			Assert.Equal(0.5f, progress, 2);
			Assert.Equal(guildLevel + 1, UserTools.GetLevel(next.totalExp));
		}
	}
}
