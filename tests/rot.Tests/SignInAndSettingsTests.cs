using System;
using System.IO;
using System.Linq;
using System.Reflection;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.view;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

namespace rot.Tests
{
	// From the sign-in screen to the main screen, and the settings.
	public class SignInAndSettingsTests
	{
		const string AppConfig = "{\"error\":0,\"data\":{\"gameInitConfig\":{\"enableChooseServer\":true,\"staticUrl\":\"http://static.test/files\"}}}";

		// The login done, the loading scene's view and then the main scene's views placed as those scenes hold them: the main
		// screen, the player's card, and the resources bar showing gold, gems and dungeon keys.
		static UserInfoView MainScene(out UserResourcesView bar)
		{
			Assert.Equal("Loading", Application.loadedLevelName);
			((GameObject)Object.Instantiate(Resources.Load<GameObject>("LoadingScreen"))).GetComponent<LoadingScreenView>();
			Engine.Run(3);
			Assert.Equal("MainScene", Application.loadedLevelName);
			GameScene.MainScreen();
			GameObject barPrefab = Resources.Load<GameObject>("UserResourcesBar");
			barPrefab.GetComponent<UserResourcesView>().resources = new[] { UpdateType.GOLD, UpdateType.GEM, UpdateType.DUNGEON_KEY };
			bar = ((GameObject)Object.Instantiate(barPrefab)).GetComponent<UserResourcesView>();
			UserInfoView card = ((GameObject)Object.Instantiate(Resources.Load<GameObject>("UserInfo"))).GetComponent<UserInfoView>();
			Engine.Run(30);
			return card;
		}

		internal static string Folder(params string[] nameAndText)
		{
			string folder = Path.Combine(Path.GetTempPath(), "rot-server-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			for (int i = 0; i + 1 < nameAndText.Length; i += 2) File.WriteAllText(Path.Combine(folder, nameAndText[i]), nameAndText[i + 1]);
			return folder;
		}

		[Fact]
		public void TheSignInScreenReadsTheAppConfigAndShowsTheTermsWhoseUntickedBoxHidesTheStartButton()
		{
			string folder = Folder("gameconstant.json", AppConfig);
			try
			{
				GameScene.Start(folder);

				Assert.Empty(Engine.Exceptions);
				Assert.True(Service.Get<ConfigManager>().GetGameInitConfig().enableChooseServer);
				Assert.Equal("http://static.test/files", Service.Get<GameStaticData>().GetStaticUrl());
				var terms = Object.FindObjectOfType<TermOfServiceContainer>();
				Assert.True(terms.tick.activeSelf);
				Assert.True(terms.start.activeSelf);
				UICamera.Click(terms.box);
				Assert.False(terms.tick.activeSelf);
				Assert.False(terms.start.activeSelf);
			}
			finally
			{
				GameScene.Clear();
				Directory.Delete(folder, true);
			}
		}

		[Fact]
		public void ThreeServersAreListedAFullOneIsRefusedALoginErrorShowsItsPopupAndASecondGuestPressLogsIn()
		{
			string folder = Folder("gameconstant.json", AppConfig,
				"serverlist.json", "{\"error\":0,\"data\":{\"bootstrap\":{\"serverSelectId\":\"1\",\"supported\":true},\"servers\":["
				+ "{\"id\":\"1\",\"name\":\"Aurora\",\"ip\":\"localhost\",\"port\":9933,\"status\":\"Good\"},"
				+ "{\"id\":\"2\",\"name\":\"Borealis\",\"ip\":\"localhost\",\"port\":9934,\"status\":\"Full\"},"
				+ "{\"id\":\"3\",\"name\":\"Cygnus\",\"ip\":\"localhost\",\"port\":9935,\"status\":\"Crowded\"}]}}",
				"login.json", "{\"errorCode\":1229,\"errorMessage\":\"blocked\"}");
			try
			{
				GameScene.Start(folder);
				// the server list's prefab layout: a table of server views
				GameObject list = Resources.Load<GameObject>("GUIPrefabs/Popup/SelectServerPopup");
				list.GetComponent<SelectServerPopup>().table = list.transform.Find("Table").GetComponent<UITable>();
				GameObject row = Resources.Load<GameObject>("GUIPrefabs/ServerView");
				row.GetComponent<ServerView>();
				Resources.Provide("GUIPrefabs/Popup/SelectServerPopup", list);
				Resources.Provide("GUIPrefabs/ServerView", row);
				UICamera.Click(Object.FindObjectOfType<TermOfServiceContainer>().start);
				UICamera.Click(Object.FindObjectOfType<StartGameContainer>().btn_change);
				ServerView[] servers = Object.FindObjectOfType<SelectServerPopup>().table.GetComponentsInChildren<ServerView>();
				Assert.Equal(new[] { "Aurora", "Borealis", "Cygnus" }, Array.ConvertAll(servers, s => s.lb_name.text));
				Assert.Equal("status_full", servers[1].sp_status.spriteName);

				UICamera.Click(servers[1].gameObject);
				Assert.Equal("This server is full. Please choose another server.", Object.FindObjectOfType<ErrorPopup>().content.text);
				Assert.Equal("1", Service.Get<LoginDataManager>().GetCurrentSelectServer().id);
				UICamera.Click(servers[2].gameObject);
				Assert.Equal("3", Service.Get<LoginDataManager>().GetCurrentSelectServer().id);

				GameScene.Guest();
				Assert.False(Service.Get<GameStaticData>().hasLoginCompleted);
				Assert.Equal(Localization.Get("BLOCKED_ACCOUNT"), Object.FindObjectOfType<ErrorPopup>().content.text);
				File.Delete(Path.Combine(folder, "login.json"));
				GameScene.Guest();

				Assert.Empty(Engine.Exceptions);
				Assert.True(Service.Get<GameStaticData>().hasLoginCompleted);
			}
			finally
			{
				Resources.Provide("GUIPrefabs/Popup/SelectServerPopup", null);
				Resources.Provide("GUIPrefabs/ServerView", null);
				Service.Unset<FetchServerResponse>();
				GameScene.Clear();
				Directory.Delete(folder, true);
			}
		}

		[Fact]
		public void AfterTheLoginTheMainSceneShowsThePlayersDataAndARenameChangesTheNameLabelButAnEmptyNameIsNotSent()
		{
			string folder = Folder("CHANGE_DISPLAY_NAME.json", "{}", "uservariables.json",
				"{\"UserData\":{\"userId\":\"u7\",\"displayName\":\"Mira\",\"exp\":400,\"vipExp\":2,\"gold\":12345,\"gem\":678,"
				+ "\"scenarioKey\":{\"bonusKey\":7,\"fullyRecoveredTime\":\"0\",\"interval\":300,\"maxKey\":60},\"tutorialData\":{\"progress\":[1]},"
				+ "\"mainQuestData\":{\"questsStatuses\":[]},\"teamData\":{\"teams\":[]},\"inventoryData\":{\"heroCollectItems\":[],\"equipmentCollectItems\":[]},"
				+ "\"eventData\":{\"firstTopUpData\":{\"firstTopUpTimeInSeconds\":\"0\"}}}}");
			try
			{
				GameScene.SignIn(folder);
				UserResourcesView bar;
				UserInfoView card = MainScene(out bar);

				Assert.False(Service.Get<GameStaticData>().isInLoadingScene);
				Assert.Equal(new[] { "Mira", "3", "2" }, new[] { card.lbName.text, card.lbLevel.text, card.lbVip.text });
				Assert.Equal(new[] { "12,345", "678", "67/60" }, new[] { bar.goldLb.text, bar.gemLb.text, bar.keyLb.text });

				UICamera.Click(card.gameObject);
				UICamera.Click(Object.FindObjectOfType<UserInfoPopup>().btn_changeName);
				var rename = Object.FindObjectOfType<ChangeNamePopup>();
				rename.input.value = "  ";
				UICamera.Click(rename.btn_ok);
				Engine.Run(5);
				Assert.Equal("Mira", card.lbName.text);
				rename.input.value = "Mira Nova";
				UICamera.Click(rename.btn_ok);
				Engine.Run(5);

				Assert.Empty(Engine.Exceptions);
				Assert.Equal("Mira Nova", card.lbName.text);
				Assert.False(rename.gameObject.activeSelf);
			}
			finally
			{
				GameScene.Clear();
				Directory.Delete(folder, true);
			}
		}

		[Fact]
		public void TheCardOpensTheSettingsWhereSoundOffAndALanguageSwitchAreAppliedAndKeptForTheNextStart()
		{
			try
			{
				GameScene.SignIn();
				UserResourcesView bar;
				UserInfoView card = MainScene(out bar);
				// the main scene's music, from the sound config's music folder
				Assert.Equal("Sounds/Music/main", SoundManager.Get().currentMusic);
				// the settings prefab's layout: the graphics toggles and the languages it offers
				GameObject prefab = Resources.Load<GameObject>("GUIPrefabs/Popup/SettingPopup");
				prefab.GetComponent<SettingPopup>().graphicsBtn = new[] { "Low", "Medium", "High" }.Select(n => prefab.transform.Find(n).GetComponent<UIToggle>()).ToArray();
				foreach (string language in new[] { "English", "Vietnam" })
					prefab.transform.Find("Languages/" + language).GetComponent<LanguageSelectItemView>().language = language;
				Resources.Provide("GUIPrefabs/Popup/SettingPopup", prefab);
				int refreshes = 0;
				Service.Get<SignalManager>().OnChangeLaguageSettingSignal.AddListener(() => refreshes++);

				UICamera.Click(card.gameObject);
				UICamera.Click(Object.FindObjectOfType<UserInfoPopup>().btn_setting);
				Engine.Run(2);
				var settings = Object.FindObjectOfType<SettingPopup>();
				UICamera.Click(settings.enableSoundBtn.gameObject);
				UICamera.Click(settings.enableMusicBtn.gameObject);
				Assert.True(SoundManager.Get().isSoundMuted && SoundManager.Get().isMusicMuted);
				LanguageSelectItemView[] languages = settings.GetComponentsInChildren<LanguageSelectItemView>();
				UICamera.Click(languages[0].gameObject);
				Assert.Equal(0, refreshes);
				UICamera.Click(languages[1].gameObject);
				Assert.Equal(1, refreshes);
				Assert.Equal(new[] { "Đồng ý", "Đồng ý", "Hủy" }, new[] { Localization.Get("OK"), LocalizationText.OK, LocalizationText.CANCEL });
				Assert.True(languages[1].selectedMark.activeSelf && !languages[0].selectedMark.activeSelf);

				Assert.Empty(Engine.Exceptions);

				// a new start, the sound manager, the language and the cached texts as a new process makes them
				GameScene.Clear();
				SoundManager.Get().MuteSound(false);
				SoundManager.Get().MuteMusic(false);
				typeof(Localization).GetField("mLanguage", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
				foreach (FieldInfo f in typeof(LocalizationText).GetFields(BindingFlags.Public | BindingFlags.Static)) f.SetValue(null, f.Name);
				GameScene.SignIn();
				Assert.Empty(Engine.Exceptions);
				Assert.True(SoundManager.Get().isSoundMuted && SoundManager.Get().isMusicMuted);
				Assert.Equal("Vietnam", Localization.language);
				Assert.Equal("Hủy", LocalizationText.CANCEL);
			}
			finally
			{
				Resources.Provide("GUIPrefabs/Popup/SettingPopup", null);
				PlayerPrefsX.SetBool("muteSound", false);
				PlayerPrefsX.SetBool("muteMusic", false);
				SoundManager.Get().MuteSound(false);
				SoundManager.Get().MuteMusic(false);
				Localization.language = "English";
				LocalizationText.Update();
				GameScene.Clear();
			}
		}
	}
}
