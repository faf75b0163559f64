using System;
using System.IO;
using System.Linq;
using drataTo.Utils.Core;
using rot.main.datamanager;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

namespace rot.Tests
{
	// Quests, achievements, check-in, events and gifts, and the tutorial.
	public class QuestsEventsAndTutorialTests
	{
		// A player's data with the given parts added to the plain ones.
		static string Player(string parts)
		{
			return "{\"UserData\":{\"userId\":\"u1\",\"displayName\":\"Ann\",\"exp\":0,\"gold\":5000,\"gem\":100,"
				+ "\"scenarioKey\":{\"bonusKey\":0,\"fullyRecoveredTime\":\"0\",\"interval\":300,\"maxKey\":60},"
				+ "\"teamData\":{\"teams\":[]},\"inventoryData\":{\"heroCollectItems\":[],\"equipmentCollectItems\":[]}," + parts + "}}";
		}

		static string Folder(params string[] nameAndText)
		{
			string folder = Path.Combine(Path.GetTempPath(), "rot-server-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			for (int i = 0; i + 1 < nameAndText.Length; i += 2) File.WriteAllText(Path.Combine(folder, nameAndText[i]), nameAndText[i + 1]);
			return folder;
		}

		[Fact]
		public void AnAchievementClaimedLeavesTheListAMainQuestDoneIsClaimedForItsRewardAndTheNextNotDoneOnlyOffersItsShortcut()
		{
			string folder = Folder("CLAIM_QUEST_REWARD.json", "{\"questId\":1,\"currentGold\":0,\"currentGem\":0,\"result\":[\"Gold:1000\"]}",
				"ACHIEVEMENT_CLAIM.json", "{\"achievementId\":1,\"currentGold\":5500,\"currentGem\":150}",
				"uservariables.json", Player("\"tutorialData\":{\"progress\":[1]},\"eventData\":{\"firstTopUpData\":{\"firstTopUpTimeInSeconds\":\"0\"}},"
				+ "\"mainQuestData\":{\"completedQuests\":[1],\"claimedQuests\":[],\"completedQuestSeries\":[],\"claimedQuestSeries\":[],\"questsStatuses\":["
				+ "{\"id\":1,\"progress\":3,\"completed\":true,\"claimed\":false},{\"id\":2,\"progress\":0,\"completed\":false,\"claimed\":false}]},"
				+ "\"achievementData\":{\"achievementProgresses\":[{\"achievementId\":\"1\",\"progress\":10,\"isUnlocked\":true,\"isClaimed\":false},"
				+ "{\"achievementId\":\"2\",\"progress\":1,\"isUnlocked\":false,\"isClaimed\":false}]}"));
			try
			{
				GameScene.SignIn(folder);
				GameScene.Loading();
				rot.main.view.MainScreenView main = GameScene.MainScreen();
				UICamera.Click(main.missionBtn.gameObject);
				var achievements = Object.FindObjectOfType<AchievementPopup>();
				UICamera.Click(achievements.lifeTimeTab.gameObject);
				AchievementRowView row = Assert.Single(achievements.table.GetComponentsInChildren<AchievementRowView>());
				Assert.Equal("10/10", row.progressLabel.text);
				UICamera.Click(row.claimBtn.gameObject);
				Engine.Run(5);

				Assert.True(Service.Get<UserData>().achievementData.achievementProgresses[0].isClaimed);
				Assert.Equal(new long[] { 5500, 150 }, new long[] { Service.Get<UserData>().gold, Service.Get<UserData>().gem });
				Assert.Empty(achievements.table.GetComponentsInChildren<AchievementRowView>());

				UICamera.Click(main.btn_mainQuest.gameObject);
				var quest = Object.FindObjectOfType<MainQuestExtension>();
				Assert.Equal("3/3", quest.progressText.text);
				UICamera.Click(quest.shortcutCollectButton.gameObject);
				Engine.Run(5);
				Assert.Equal(6500, Service.Get<UserData>().gold);
				Assert.True(Service.Get<UserData>().mainQuestData.questsStatuses[0].claimed);

				UICamera.Click(main.btn_mainQuest.gameObject);
				Assert.Equal("0/1", quest.progressText.text);
				UICamera.Click(quest.shortcutCollectButton.gameObject);
				Engine.Run(5);

				Assert.Empty(Engine.Exceptions);
				Assert.Equal(SceneConstants.WORLD_MAP, Service.Get<GameStaticData>().loadingSceneName);
				Assert.False(Service.Get<UserData>().mainQuestData.questsStatuses[1].claimed);
				Assert.Equal(6500, Service.Get<UserData>().gold);
			}
			finally
			{
				GameScene.Clear();
				Directory.Delete(folder, true);
			}
		}

		[Fact]
		public void TheMainScreenOpensTheCheckInWhoseLaterDayIsRefusedBeforeTheDayDue()
		{
			string folder = Folder("CLAIM_CHECK_IN_GIFT.json", "{\"currentGold\":10000,\"currentGem\":100}", "uservariables.json", Player(
				"\"tutorialData\":{\"progress\":[1]},\"mainQuestData\":{\"questsStatuses\":[]},"
				+ "\"eventData\":{\"firstTopUpData\":{\"firstTopUpTimeInSeconds\":\"0\"},\"checkInData\":{\"day\":1,\"receivedGifts\":[1,2],\"claimedGifts\":[]}}"));
			try
			{
				GameScene.SignIn(folder);
				GameScene.Loading();
				// the popup's layout: a table of seven days a row
				GameObject prefab = Resources.Load<GameObject>("GUIPrefabs/Event/CheckInPopup");
				prefab.GetComponent<CheckInPopup>().table.columns = 7;
				Resources.Provide("GUIPrefabs/Event/CheckInPopup", prefab);
				GameScene.MainScreen();
				Engine.Run(10);

				var popup = Object.FindObjectOfType<CheckInPopup>();
				CheckInRewardView[] days = popup.table.GetComponentsInChildren<CheckInRewardView>();
				Assert.Equal(2, days.Length);
				UICamera.Click(days[1].gameObject);
				Assert.Equal(LocalizationText.CLAIM_PRE_CHECKIN_REWARD, Object.FindObjectOfType<ErrorPopup>().content.text);
				UICamera.Click(days[0].gameObject);
				Engine.Run(5);

				Assert.Empty(Engine.Exceptions);
				Assert.Equal(new[] { 1 }, Service.Get<UserData>().eventData.checkInData.claimedGifts);
				Assert.Equal(10000, Service.Get<UserData>().gold);
				Assert.Equal("1", popup.lb_signin.text);
				Assert.Equal(new[] { "nen2", "nen3" }, days.Select(d => d.sp_bg.spriteName));
			}
			finally
			{
				Resources.Provide("GUIPrefabs/Event/CheckInPopup", null);
				GameScene.Clear();
				Directory.Delete(folder, true);
			}
		}

		[Fact]
		public void TheEventsButtonListsTheEventsOnAndALevelUpGiftReceivedIsClaimed()
		{
			string folder = Folder("CLAIM_LEVEL_UP_GIFT_EVENT.json", "{\"currentGold\":10000,\"currentGem\":150}", "uservariables.json", Player(
				"\"tutorialData\":{\"progress\":[1]},\"mainQuestData\":{\"questsStatuses\":[]},"
				+ "\"eventData\":{\"firstTopUpData\":{\"firstTopUpTimeInSeconds\":\"0\"},\"levelUpGiftData\":{\"receivedGifts\":[1],\"claimedGifts\":[]},"
				+ "\"newbieGiftData\":{},\"freeKeyData\":{\"receivedKeys\":[]},\"scenarioClearData\":{\"receivedRewards\":[]}}"));
			try
			{
				GameScene.SignIn(folder);
				GameScene.Loading();
				// the popup's layout: the tabs of two events (the shipped config has no two-of-a-kind event) and the level-up gifts
				GameObject prefab = Resources.Load<GameObject>("GUIPrefabs/Event/EventPopup");
				prefab.GetComponent<EventPopup>();
				prefab.transform.Find("table/LevelUpGift").GetComponent<EventPopupItemView>().type = rot.tools.gameEvent.GameEventType.LevelUpGift;
				prefab.transform.Find("table/TwoOfAKind").GetComponent<EventPopupItemView>().type = rot.tools.gameEvent.GameEventType.TwoOfAKind;
				prefab.transform.Find("LevelUpGifts").GetComponent<LevelUpGiftTable>();
				Resources.Provide("GUIPrefabs/Event/EventPopup", prefab);

				UICamera.Click(GameScene.MainScreen().btn_event.gameObject);
				var popup = Object.FindObjectOfType<EventPopup>();
				Assert.Equal(new[] { "LevelUpGift" }, popup.table.GetComponentsInChildren<EventPopupItemView>().Select(t => t.type.ToString()));
				LevelUpGiftRowView[] rows = popup.GetComponentsInChildren<LevelUpGiftRowView>();
				Assert.Equal(2, rows.Length);
				Assert.False(rows[1].btn_claim.activeSelf);
				UICamera.Click(rows[0].btn_claim);
				Engine.Run(5);

				Assert.Empty(Engine.Exceptions);
				Assert.Equal(new[] { 1 }, Service.Get<UserData>().eventData.levelUpGiftData.claimedGifts);
				Assert.Equal(new[] { 10000, 150 }, new[] { Service.Get<UserData>().gold, Service.Get<UserData>().gem });
				Assert.False(rows[0].btn_claim.activeSelf);
				Assert.True(rows[0].sp_claim.gameObject.activeSelf);
			}
			finally
			{
				Resources.Provide("GUIPrefabs/Event/EventPopup", null);
				GameScene.Clear();
				Directory.Delete(folder, true);
			}
		}

		// A player who hasn't done the basic tutorial signs in: the login leads through the loading screen into the
		// tutorial dungeon, whose scene holds its cameras, UI root and start object; the battle's buttons as their prefab
		// holds them (attack and four skills) and the joystick, those the tutorial points at marked.
		static GameObject TutorialDungeon(string folder)
		{
			GameScene.SignIn(folder);
			Assert.Equal(rot.command.tutorial.LoadTutorialDungeonCmd.TUTORIAL_DUNGEON_NODE, Service.Get<GameStaticData>().loadingSceneName);
			GameScene.Loading();
			Assert.Equal("TutorialDungeon", Application.loadedLevelName);
			GameObject buttons = Resources.Load<GameObject>("GUIPrefabs/Ingame/ButtonController");
			ButtonControllerView view = buttons.GetComponent<ButtonControllerView>();
			view.skillButtons = Enumerable.Range(1, 4).Select(n => buttons.transform.Find("skill" + n).gameObject).ToArray();
			view.attackButton.AddComponent<rot.main.view.TutAnchorView>().type = TutAnchorObject.BTN_ATTACK;
			view.skillButtons[0].AddComponent<rot.main.view.TutAnchorView>().type = TutAnchorObject.BTN_SKILL1;
			view.skillButtons[1].AddComponent<rot.main.view.TutAnchorView>().type = TutAnchorObject.BTN_SM_MEMBER_1;
			Resources.Provide("GUIPrefabs/Ingame/ButtonController", buttons);
			GameObject joystick = Resources.Load<GameObject>("GUIPrefabs/Joystick");
			joystick.AddComponent<rot.main.view.TutAnchorView>().type = TutAnchorObject.BTN_JOYSTICK;
			Resources.Provide("GUIPrefabs/Joystick", joystick);
			new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
			new GameObject("UI Root").AddComponent<UIRoot>();
			new GameObject("TutorialDungeonStart").AddComponent<rot.main.view.tutorial.TutorialDungeonStart>();
			Engine.Run(30);
			return Service.Get<GameStaticData>().buttonControllerView.attackButton;
		}

		// The prefabs given, the tutorial's battle, if still running, left as the game leaves it (its dungeon back at the first
		// scene, so the next start reads maps by name), the scene cleared.
		static void Clear(string folder)
		{
			Resources.Provide("GUIPrefabs/Ingame/ButtonController", null);
			Resources.Provide("GUIPrefabs/Joystick", null);
			if (Service.Get<Artemis.EntityWorld>() != null) Service.Get<SignalManager>().exitBattleSceneSignal.Dispatch();
			GameScene.Clear();
			Directory.Delete(folder, true);
		}

		static string NewPlayer(string progress)
		{
			return Folder("TUTORIAL_UPDATE_PROGRESS.json", "{}", "uservariables.json",
				File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "NewPlayer", "uservariables.json")).Replace("\"progress\": [1]", "\"progress\": " + progress));
		}

		// The tutorial played through: its dungeon's two scenes, the tower's boss fought down to the tutorial's two HP marks,
		// the intro video, then the hero choice's scene (its view as the scene holds it: the four hero stands and the info
		// panel's skills), where the player taps a hero, selects it and names the leader, and on to the main scene.
		[Fact]
		public void ANewPlayersTutorialRunsFromItsDungeonThroughTheHeroChoiceToTheMainSceneSendingEachStep()
		{
			string folder = NewPlayer("[]");
			File.WriteAllText(Path.Combine(folder, "CHANGE_DISPLAY_NAME.json"), "{}");
			File.WriteAllText(Path.Combine(folder, "TUTORIAL_SELECT_LEADER.json"), "{\"collectedHeroId\":77}");
			var steps = new System.Collections.Generic.List<int>();
			var lines = new System.Collections.Generic.List<string>();
			try
			{
				GameObject attack = TutorialDungeon(folder);
				// the steps the requests carry (the server stand-in's answer echoes them)
				Object.FindObjectOfType<rot.net.ROTConnector>().OnExtensionResponseEvent += (cmd, id, answer, time) =>
				{
					if (cmd == "TUTORIAL_UPDATE_PROGRESS") steps.Add(answer.GetInt("step"));
				};
				// the player reads each line, presses the button the tutorial points at, and else attacks
				for (int i = 0; i < 300 && Application.loadedLevelName == "TutorialDungeon"; i++)
				{
					var dialog = Object.FindObjectOfType<StoryLineDialogPopup>();
					var pointer = Service.Get<TutorialManager>().CurrentStage.parameter as PointerTutParameter;
					if (dialog != null)
					{
						lines.Add(dialog.lb_content.text);
						UICamera.Click(dialog.btn_next);
					}
					else if (pointer == null || !UICamera.Click(TutorialTools.GetAnchorObj(pointer.anchor)))
					{
						UICamera.Press(attack, true);
						UICamera.Press(attack, false);
					}
					Engine.Run(20);
				}
				string[] keys = { "1_0", "1_1", "3_0", "5_0", "5_1", "5_2", "6_0", "6_1", "8_0", "8_1", "9_0", "9_1", "9_2", "10_0", "10_1",
					"11_0", "12_0", "13_0", "15_0", "15_2", "15_3", "15_4", "15_5", "15_6", "15_7", "15_8", "15_9", "15_10", "15_11" };
				Assert.Equal(keys.Select(l => Localization.Get("TUT_0_" + l)), lines);
				Assert.DoesNotContain(lines, l => l.StartsWith("TUT_"));
				Assert.Equal(new[] { 0 }, steps);

				GameScene.Loading();
				for (int i = 0; i < 100 && Application.loadedLevelName != "SelectHeroScene"; i++) Engine.Frame();
				GameObject scene = Resources.Load<GameObject>("SelectHeroScene");
				SelectHeroSceneView choice = scene.GetComponent<SelectHeroSceneView>();
				for (int i = 0; i < 4; i++) choice.info.transform.Find("Skill" + i).GetComponent<SelectHeroSkillView>();
				choice.modelParents = Enumerable.Range(1, 4).Select(n => scene.transform.Find("Heroes/" + n).gameObject).ToArray();
				foreach (GameObject stand in choice.modelParents) stand.GetComponent<SelectHeroTrigger>().GetComponent<BoxCollider>();
				choice = ((GameObject)Object.Instantiate(scene)).GetComponent<SelectHeroSceneView>();
				Engine.Run(10);
				UICamera.Click(choice.modelParents[1]);
				UICamera.Click(choice.info.btn_select);
				Engine.Run(3);
				var naming = Object.FindObjectOfType<ChangeNamePopup>();
				naming.input.value = "Ann";
				UICamera.Click(naming.btn_ok);
				Engine.Run(20);
				GameScene.Loading();

				Assert.Empty(Engine.Exceptions);
				Assert.Equal(new[] { 0, TutorialManager.STEP_SELECT_LEADER }, steps);
				Assert.Equal("MainScene", Application.loadedLevelName);
			}
			finally
			{
				Clear(folder);
			}
		}

		// A player past the hero choice logs in to the main scene, not the tutorial dungeon.
		[Fact]
		public void APlayerWhoseBasicTutorialIsDoneGoesToTheMainScene()
		{
			string folder = NewPlayer("[0, 1]");
			try
			{
				GameScene.SignIn(folder);
				Assert.Equal("MainScene", Service.Get<GameStaticData>().loadingSceneName);
			}
			finally
			{
				GameScene.Clear();
				Directory.Delete(folder, true);
			}
		}

		[Fact]
		public void APlayerWhoFinishedTheFirstGroupEntersTheTutorialDungeonWithoutItsSteps()
		{
			string folder = NewPlayer("[0]");
			try
			{
				TutorialDungeon(folder);

				Assert.Empty(Engine.Exceptions);
				Assert.NotNull(Artemis.System.EntitySystem.BlackBoard.GetEntry<Artemis.Entity>("MainCharacter"));
				Assert.False(Service.Get<TutorialManager>().IsInTutorial());
				Assert.Null(Object.FindObjectOfType<StoryLineDialogPopup>());
			}
			finally
			{
				Clear(folder);
			}
		}
	}
}
