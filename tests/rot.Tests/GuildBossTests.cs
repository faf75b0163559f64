using System;
using System.Collections.Generic;
using System.IO;
using Artemis;
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.main;
using rot.main.components;
using rot.main.datamanager;
using rot.main.guild;
using rot.main.view;
using UnityEngine;
using Xunit;

namespace rot.Tests
{
	// The guild boss from the game's start: a guild master signs in, goes to the guild's home
	// town and its guild map, each scene placed as it holds its views; JSON here is written with ' for ".
	public class GuildBossTests : IDisposable
	{
		readonly List<string> sent = new List<string>();
		readonly string folder = Path.Combine(Path.GetTempPath(), "rot-guildboss-" + Guid.NewGuid().ToString("N"));
		readonly List<string> prefabs = new List<string>();

		public void Dispose()
		{
			foreach (string path in prefabs) Resources.Provide(path, null);
			GameScene.Clear();
			Directory.Delete(folder, true);
		}

		// A prefab's layout, given where a view reads what its prefab holds (on a blank one).
		GameObject Prefab(string path)
		{
			Resources.Provide(path, null);
			GameObject prefab = Resources.Load<GameObject>(path);
			Resources.Provide(path, prefab);
			prefabs.Add(path);
			return prefab;
		}

		static void Press(GameObject button)
		{
			UICamera.Click(button);
			Engine.Run(3);
		}

		// A scene's main camera and its UI root's top camera.
		static void PlaceCameras()
		{
			new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
			new GameObject("UI_4").AddComponent<Camera>().transform.parent = new GameObject("UI Root").transform;
		}

		// The loading screen loads the next scene, which holds its cameras.
		static void NextScene(string scene)
		{
			GameScene.Loading();
			for (int i = 0; i < 100 && Application.loadedLevelName != scene; i++) Engine.Frame();
			Assert.Equal(scene, Application.loadedLevelName);
			PlaceCameras();
		}

		// Signed in as the master of a guild whose world 1 has its first boss left at 600 hp, then the guild button: the
		// home town scene (its map's flag has the two materials its model has).
		GuildHomeTownView HomeTown(params string[] answers)
		{
			string guild = "{'id':7,'name':'Wolves','icon':1,'iconColor':0,'slogan':'','notice':'','levelRequirement':1,'privacy':0,'guildMasterUserId':'new-player',"
				+ "'guildMembersUserId':[],'level':1,'coin':'0','totalDonatedCoinOfDay':'0','lastTimeOfCoinDonationInSeconds':'0','coinDonors':[],'checkInDays':[],"
				+ "'heroPapers':[],'primaryActionLogsContainer':[],'conqueredBosses':[],'guildJoiningRequests':[],'guildMembers':[{'userId':'new-player','displayName':'Me',"
				+ "'avatar':'1','exp':'0','lastLoginTimeInSeconds':'0','isOnline':true}],'worlds':[{'configId':1,'downedAt':'0','bosses':["
				+ "{'configId':1,'currentHp':'600','dmgDealers':[]},{'configId':2,'currentHp':'2000','dmgDealers':[]}]}]}";
			GameScene.WriteRunFolder(folder, "{'userGuildData':{'guildId':7,'joinedGuild':" + guild + "}}", answers);
			GameScene.SignIn(folder).OnSendRequestEvent += sent.Add;
			NextScene("MainScene");
			MainScreenView main = GameScene.MainScreen();

			Prefab("MapModels/MapGuild/GuildHomeTown/Prefabs/guild_hometown").transform.Find("scene_1_1/Building/flag")
				.GetComponent<SkinnedMeshRenderer>().materials = new[] { new Material(), new Material() };
			Press(main.btn_guild.gameObject);
			NextScene(GoToGuildHomeTownCmd.SCENE);
			GuildHomeTownView view = ((GameObject)UnityEngine.Object.Instantiate(Resources.Load<GameObject>("GuildHomeTown"))).GetComponent<GuildHomeTownView>();
			Engine.Run(5);
			return view;
		}

		// The guild map scene: its world map view holding the boss world's region view, whose region holds two nodes.
		GuildBossWorldRegionView GuildMap()
		{
			GameObject map = Resources.Load<GameObject>("GuildMap");
			map.GetComponent<GuildWorldMapView>();
			map.transform.Find("Regions/Region1/Node1").GetComponent<GuildDungeonNodeView>();
			map.transform.Find("Regions/Region1/Node2").GetComponent<GuildDungeonNodeView>();
			map.transform.Find("Regions/Region1").GetComponent<GuildBossRegionView>();
			map.transform.Find("Regions").GetComponent<GuildBossWorldRegionView>();
			GuildBossWorldRegionView regions = ((GameObject)UnityEngine.Object.Instantiate(map)).GetComponentInChildren<GuildBossWorldRegionView>();
			Engine.Run(5);
			return regions;
		}

		// The guild map's boss world: its first boss left at 600 of its 1000 hp. The master's reset before its bosses fell is
		// refused by the map's own check; the boss's briefing starts the battle, GuildBattle holds its start object, the
		// team fights until the boss falls, and the end's answer is applied to the guild.
		[Fact]
		public void TheGuildBossIsStartedFromTheGuildMapFoughtToItsDeathAndItsDamageApplied()
		{
			GuildHomeTownView town = HomeTown("START_SCENARIO_GUILD_BATTLE.json", "{'data':{'sessionId':'g1','bossFightsOfDay':1,'currentUserGuildCoin':'0','currentBossHp':'600','seed':7}}",
				"END_SCENARIO_GUILD_BATTLE.g1.json", "{'bonusCoinByDamage':60,'currentUserGuildCoin':60,'currentGuildCoin':500,'bossIsJustDowned':true}");
			Press(town.btn_scenario);
			NextScene(LoadSceneGuildMapCmd.SCENE);
			GuildBossWorldRegionView map = GuildMap();
			Assert.Equal("Wolf Den", map.regionNameLb.text);
			Assert.Equal("Bosses defeated: 0/2", map.lbBossDefeated.text);
			Press(map.btnReset);
			Assert.Equal(LocalizationText.GUILD_MAP_CAN_BE_RESET_ATER_REWARD_TOOLTIP, UnityEngine.Object.FindObjectOfType<TooltipAtPosition>().lb_text.text);
			Assert.DoesNotContain("RESET_SCENARIO_GUILD_WORLD", sent);

			// the boss's info (its three skill icons), then the briefing (its team panel's guild boss tab, cards and leader
			// skills) and the battle's buttons
			GameObject info = Prefab("GUIPrefabs/Guild/GuildDungeonInfoPopup");
			for (int i = 0; i < 3; i++) info.GetComponent<GuildDungeonInfoPopup>().skillContainer.transform.Find("Skill" + i).GetComponent<BoxCollider>();
			GameObject team = Prefab("GUIPrefabs/Popup/Team");
			team.GetComponent<TeamView>();
			team.transform.Find("Tabs/GUILD_BOSS").GetComponent<TeamTabView>().pupose = Purpose.GUILD_BOSS;
			for (int i = 0; i < 5; i++) team.transform.Find("Cards/" + i).GetComponent<CardView>();
			TeamLeaderInfo leader = team.transform.Find("LeaderInfo").GetComponent<TeamLeaderInfo>();
			leader.skillViews = new SelectHeroSkillView[3];
			for (int i = 0; i < 3; i++) leader.skillViews[i] = leader.transform.Find("Skill" + i).GetComponent<SelectHeroSkillView>();
			Prefab("GUIPrefabs/Ingame/ButtonController").GetComponent<ButtonControllerView>();
			Press(map.GetComponentInChildren<GuildDungeonNodeView>().gameObject);
			GuildDungeonInfoPopup popup = UnityEngine.Object.FindObjectOfType<GuildDungeonInfoPopup>();
			Assert.Equal("Alpha Wolf", popup.lbTitle.text);
			Assert.Equal(0.6f, popup.hpBar.value, 3);
			Press(popup.btnEnter);
			Press(UnityEngine.Object.FindObjectOfType<GuildBossBriefingPopup>().btn_start);
			Assert.Equal(1, Service.Get<UserData>().userGuildData.scenarioBossFightsOfDay);

			NextScene("GuildBattle");
			new GameObject("GuildBattleStart").AddComponent<GuildBattleStart>();
			Engine.Run(60);
			UICamera.Click(UnityEngine.Object.FindObjectOfType<ButtonControllerView>().autoBtn.gameObject);
			HealthComponent boss = Service.Get<EntityWorld>().TagManager.GetEntity("b").GetComponent<HealthComponent>();
			Assert.Equal(600, boss.CurHealth);
			for (int f = 0; f < 1500 && !sent.Contains("END_SCENARIO_GUILD_BATTLE"); f++) Engine.Frame();
			Engine.Run(10);

			Assert.Empty(Engine.Exceptions);
			Assert.Equal(0, boss.CurHealth);
			Boss guildBoss = Service.Get<UserData>().userGuildData.joinedGuild.GetWorld(1).GetBoss(1);
			Assert.False(guildBoss.IsAlive());
			Assert.InRange(guildBoss.GetDamageDealer("new-player").DealtDamageSoFar, 600, 1000);
			Assert.Equal(60, Service.Get<UserData>().GetGuildCoin());
			Assert.Equal(500L, Service.Get<UserData>().userGuildData.joinedGuild.gc);
		}
	}
}
