using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using drataTo.Utils.Core;
using rot.main;
using rot.main.datamanager;
using UnityEngine;
using Xunit;

namespace rot.Tests
{
	public class RunFromStartTests
	{
		[Fact]
		public void AConfigTheRunServesByNameComesPackagedAndReplacesTheShippedOne()
		{
			string folder = Path.Combine(Path.GetTempPath(), "rot-server-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			var gzip = new MemoryStream();
			using (var z = new GZipStream(gzip, CompressionMode.Compress)) z.Write(Encoding.UTF8.GetBytes("{\"guildMaxMember\":33}"));
			File.WriteAllText(Path.Combine(folder, "DOWNLOAD_CONFIG.ConstantConfig.json"),
				"{\"data\":{\"configName\":\"ConstantConfig\",\"configContent\":\"" + Convert.ToBase64String(gzip.ToArray()) + "\"}}");
			try
			{
				GameScene.SignIn(folder);

				Assert.Empty(Engine.Exceptions);
				Assert.True(Service.Get<GameStaticData>().hasLoginCompleted);
				Assert.Equal(33, Service.Get<ConfigManager>().GetConstantConfig().guildMaxMember);
				Assert.Equal("Archer", Service.Get<ConfigManager>().GetHeroConfig().advance["102"].name);
			}
			finally
			{
				GameScene.Clear();
				Directory.Delete(folder, true);
			}
		}

		[Fact]
		public void TheTeamPopupShowsTheTabsItsMakerAskedFor()
		{
			try
			{
				GameScene.SignIn();
				// the Team prefab's layout: the view, and its tabs in a table
				GameObject prefab = Resources.Load<GameObject>("GUIPrefabs/Popup/Team");
				prefab.GetComponent<TeamView>();
				foreach (Purpose p in new[] { Purpose.SCENARIO_1, Purpose.SCENARIO_2, Purpose.DAILY_BOSS_GUARDIAN })
					prefab.transform.Find("Tabs/" + p).GetComponent<TeamTabView>().pupose = p;
				prefab.transform.Find("Tabs").GetComponent<UITable>();
				Resources.Provide("GUIPrefabs/Popup/Team", prefab);

				var parent = new GameObject("team_container");
				Service.Get<SignalManager>().instantiateTeamViewSignal.Dispatch(new InstantiateTeamViewParameter(parent, Purpose.DAILY_BOSS_GUARDIAN, TeamViewType.DAILY_BOSS, false));
				Engine.Run(3);

				Assert.Empty(Engine.Exceptions);
				TeamTabView[] tabs = parent.GetComponentsInChildren<TeamTabView>(true);
				Assert.Equal(3, tabs.Length);
				Assert.All(tabs, t => Assert.Equal(t.pupose == Purpose.DAILY_BOSS_GUARDIAN, t.gameObject.activeSelf));
			}
			finally
			{
				Resources.Provide("GUIPrefabs/Popup/Team", null);
				GameScene.Clear();
			}
		}
	}
}
