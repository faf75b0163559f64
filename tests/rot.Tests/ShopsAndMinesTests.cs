using System;
using System.Collections.Generic;
using System.IO;
using drataTo.Utils.Core;
using rot.dataManager.offlineMode;
using rot.main;
using rot.main.datamanager;
using rot.main.shopsignals;
using rot.main.view;
using strange.extensions.context.impl;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

namespace rot.Tests
{
	// Jobs 7 (shops and purchases) and 14 (offline mode and mines) from a guest's login: the screens opened with the
	// player's buttons, the server's answers from the run's folder, what each answer changed in the player's data.
	public class ShopsAndMinesTests
	{
		readonly List<string> provided = new List<string>();
		readonly List<string> sent = new List<string>();
		string folder;

		static string J(string s) { return s.Replace('\'', '"'); }

		void Give(string path, Object asset) { provided.Add(path); Resources.Provide(path, asset); }

		void Config(string name, string json) { Give("Config/" + name, new TextAsset(J(json))); }

		// The run's folder (the new player's data with the given fields set, and the given answers), the guest's sign-in
		// and the loading scene; the requests the game sends are kept.
		void SignIn(string userFields, params string[] answers)
		{
			folder = Path.Combine(Path.GetTempPath(), "rot-server-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			string player = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "NewPlayer", "uservariables.json"));
			int end = player.LastIndexOf('}', player.LastIndexOf('}') - 1);
			File.WriteAllText(Path.Combine(folder, "uservariables.json"), player.Insert(end, "," + J(userFields)));
			for (int i = 0; i < answers.Length; i += 2) Answer(answers[i], answers[i + 1]);
			GameScene.SignIn(folder).OnSendRequestEvent += sent.Add;
			GameScene.Loading();
		}

		void Answer(string cmd, string json) { File.WriteAllText(Path.Combine(folder, cmd + ".json"), J(json)); }

		void Done()
		{
			foreach (string path in provided) Resources.Provide(path, null);
			GameScene.Clear();
			if (folder != null) Directory.Delete(folder, true);
		}

		static T Child<T>(GameObject parent, string name) where T : Component { return parent.transform.Find(name).GetComponent<T>(); }

		static T[] Children<T>(GameObject parent, string name, int n) where T : Component
		{
			var kids = new T[n];
			for (int i = 0; i < n; i++) kids[i] = Child<T>(parent, name + i);
			return kids;
		}

		static UserData User { get { return Service.Get<UserData>(); } }

		[Fact]
		public void TheChestShopListsItsChestsAndABuyAddsTheHeroAndSpendsTheGold()
		{
			try
			{
				SignIn("'gold':20000,'shopData':{'trialItemDatas':[{'itemId':10000001,'remainingTrials':0,'maxTrials':1,'keyData':{'fullyRecoveredTime':'0'}}]}",
					"BUY_ITEM", "{'currentGold':10000,'currentGem':100,'result':[{'type':'Hero','configId':'102','quantity':1,'collectedId':9,'source':'OPEN_GOLD_CHEST'}],'shopData':{}}");
				// the popup's layout: a reveal, buttons and labels for each of the three chests
				GameObject prefab = Resources.Load<GameObject>("GUIPrefabs/Popup/ChestShopPopup");
				ChestShopPopup layout = prefab.GetComponent<ChestShopPopup>();
				layout.revealContent = Children<ChestShopRevealContent2>(prefab, "chest", 3);
				layout.buyOneButtons = Children<ButtonView>(prefab, "buy1_", 3);
				layout.buyTenButtons = Children<ButtonView>(prefab, "buy10_", 3);
				layout.freeCountdownLabel = Children<UILabel>(prefab, "free", 3);
				layout.numOfFreeChanceNoti = Children<UILabel>(prefab, "chances", 3);
				Give("GUIPrefabs/Popup/ChestShopPopup", prefab);

				UICamera.Click(GameScene.MainScreen().btn_chestShop.gameObject);
				Engine.Run(2);
				ChestShopPopup popup = Object.FindObjectOfType<ChestShopPopup>();
				Assert.Equal(new[] { "10,000", "100", "300" }, Array.ConvertAll(popup.revealContent, r => r.priceOneView.lb_price.text));
				Assert.Equal("90,000", popup.revealContent[0].priceTenView.lb_price.text);
				Assert.EndsWith("0/1", popup.numOfFreeChanceNoti[0].text);

				UICamera.Click(popup.buyOneButtons[0].gameObject);
				Engine.Run(3);

				Assert.Empty(Engine.Exceptions);
				Assert.Equal(10000, User.gold);
				Assert.Equal(102, Service.Get<UserCollectData>().GetHeroCollectData(9).ID);
				Assert.Equal("102", Object.FindObjectOfType<DrawShopBoughtPopup>().GetItems()[0].configId);
			}
			finally
			{
				Done();
			}
		}

		[Fact]
		public void MerchantSecretAndArenaShopBuysAddWhatWasBoughtAndCountItButABuyBeyondTheGemsIsNotSent()
		{
			string now = DateTimeOffset.UtcNow.ToUnixTimeSeconds().ToString();
			try
			{
				SignIn("'gem':30,'gp':600,'shopData':{'secretShopData':{'lastTimeAppearInSeconds':'" + now + "','productsToSold':[{'itemId':50000003}]}}");
				Give("GUIPrefabs/Shop/KeyShopCardView", Resources.Load<KeyShopCardView>("GUIPrefabs/Shop/KeyShopCardView").gameObject);
				Give("GUIPrefabs/Shop/ShopItem", Resources.Load<ShopItemView>("GUIPrefabs/Shop/ShopItem").gameObject);
				MainScreenView main = GameScene.MainScreen();

				// the merchant, from the resources shop's key button: the dungeon keys (50 gems) cost more than the player has
				UICamera.Click(main.btn_shopResources.gameObject);
				Engine.Run(2);
				UICamera.Click(Object.FindObjectOfType<UserResourcesView>().btn_buyKey);
				Engine.Run(3);
				KeyShopCardView[] cards = Object.FindObjectOfType<MerchantShopPopup>().keyShop.GetComponentsInChildren<KeyShopCardView>(true);
				UICamera.Click(cards[1].gameObject);
				Engine.Run(3);
				Assert.DoesNotContain("BUY_ITEM", sent);
				Assert.Equal(30, User.gem);

				// the raid tickets (20 gems), twice a day at VIP 0
				Answer("BUY_ITEM", "{'currentGold':5000,'currentGem':10,'currentGp':600,'result':[{'type':'RaidTicket','quantity':10}],'shopData':{'boughtProductDatas':[{'itemId':10010004,'purchasedCount':1}]}}");
				UICamera.Click(cards[2].gameObject);
				Engine.Run(3);
				Assert.Equal(10, User.gem);
				Assert.Equal(15, User.numOfRaidTickets);
				Assert.Equal(1, Service.Get<ConfigManager>().GetShopMerchantConfig().merchantProducts["10010004"].numOfPurchaseLeft);

				// the secret shop, open for a while: 20,000 gold for the last 10 gems, added to the gold the answer held before it
				UICamera.Click(main.btn_shopSecret.gameObject);
				Engine.Run(2);
				Answer("BUY_ITEM", "{'currentGold':5000,'currentGem':0,'currentGp':600,'result':[{'type':'Gold','quantity':20000}],'shopData':{'boughtProductDatas':[{'itemId':50000003,'purchasedCount':1}],"
					+ "'secretShopData':{'lastTimeAppearInSeconds':'" + now + "','productsToSold':[{'itemId':50000003}]}}}");
				UICamera.Click(Object.FindObjectOfType<SecretShopPopup>().table.GetComponentInChildren<ShopItemView>().btn_buy);
				Engine.Run(3);
				Assert.Equal(25000, User.gold);
				Assert.Equal(1, Service.Get<ConfigManager>().GetSecretShopConfig().secretProducts["50000003"].purchasedCount);

				// the arena shop, as the arena's shop button opens it: its hero first
				Service.Get<SignalManager>().showArenaShopPopupSignal.Dispatch();
				Engine.Run(2);
				Answer("BUY_ITEM", "{'currentGold':0,'currentGem':10,'currentGp':100,'result':[{'type':'Hero','configId':'102','quantity':1,'collectedId':9}],'shopData':{'boughtProductDatas':[{'itemId':40000002,'purchasedCount':1}]}}");
				UICamera.Click(Object.FindObjectOfType<ArenaShopPopup>().table.GetComponentInChildren<ShopItemView>().btn_buy);
				Engine.Run(3);

				Assert.Empty(Engine.Exceptions);
				Assert.Equal(3, sent.FindAll(c => c == "BUY_ITEM").Count);
				Assert.Equal(100, User.gp);
				Assert.Equal(102, Service.Get<UserCollectData>().GetHeroCollectData(9).ID);
				Assert.Equal(1, Service.Get<ConfigManager>().GetArenaShopConfig().arenaProducts["40000002"].purchasedCount);

				// the merchant again: its gold (10,000 for the last 10 gems), added to the gold the answer held before it
				Answer("BUY_ITEM", "{'currentGold':500,'currentGem':0,'currentGp':100,'result':[{'type':'Gold','quantity':10000}],'shopData':{'boughtProductDatas':[{'itemId':10010001,'purchasedCount':1}]}}");
				UICamera.Click(main.btn_shopResources.gameObject);
				Engine.Run(2);
				UICamera.Click(Object.FindObjectOfType<UserResourcesView>().btn_buyKey);
				Engine.Run(3);
				UICamera.Click(Object.FindObjectOfType<MerchantShopPopup>().keyShop.GetComponentsInChildren<KeyShopCardView>(true)[0].gameObject);
				Engine.Run(3);

				Assert.Empty(Engine.Exceptions);
				Assert.Equal(10010001, GameScene.Received["BUY_ITEM"].GetInt("itemId"));
				Assert.Equal(0, User.gem);
				Assert.Equal(10500, User.gold);
			}
			finally
			{
				Done();
			}
		}

		[Fact]
		public void AGemPackBoughtInTheStoreEndsUnpaidThroughTheGamesNotPaidPathAndNothingIsGranted()
		{
			try
			{
				SignIn("'vipExp':0");
				GameObject prefab = Resources.Load<GameObject>("GUIPrefabs/Shop/ResourcesShopPopup");
				prefab.GetComponent<ResourcesShopPopup>().gemTab.GetComponent<GemShopTabContainer>();
				Give("GUIPrefabs/Shop/ResourcesShopPopup", prefab);
				var refused = new List<global::core.drataTo.Network.RecPurchaseValidationResult>();
				((SignalContext)Context.firstContext).injectionBinder.GetInstance<OnIAPValidationFailSignal>().AddListener(refused.Add);

				UICamera.Click(GameScene.MainScreen().btn_shopResources.gameObject);
				Engine.Run(2);
				UICamera.Click(Object.FindObjectOfType<UserResourcesView>().btn_guyGem);
				Engine.Run(2);
				UICamera.Click(Object.FindObjectOfType<ResourcesShopPopup>().gemTab.GetComponentInChildren<GemShopCardView>().buyBtn.gameObject);
				Engine.Run(3);

				Assert.Empty(Engine.Exceptions);
				var result = Assert.Single(refused);
				Assert.False(result.success);
				Assert.StartsWith((int)rot.net.model.send.IapActionSource.Old_BuyGem + "_new-player_", result.developerPayload);
				Assert.DoesNotContain("IAP_SUCCESS", sent);
				Assert.Equal(100, User.gem);
				Assert.Equal(0, User.vipExp);
			}
			finally
			{
				Done();
			}
		}

		[Fact]
		public void TheSlotMachineSpinsWhileItsEventRuns()
		{
			Config("EventConfig", "{'events':{'1':{'id':1,'type':'WheelOfFortune','from':'2000-01-01 00:00:00','to':'2099-12-31 23:59:59'}}}");
			string session = "'sessionsCountOfDay':0,'freeSpinRemainingOfDay':0,'sessionData':{'sessions':[{'period':1,'spinCount':";
			try
			{
				SignIn("'slotMachineData':{'luckyCoin':'5'," + session + "0,'receivedRewards':[]}]}}",
					"SLOT_MACHINE_DO_SPIN", "{'rewardId':7,'result':{'type':'Gold','configId':'0','quantity':700},'slotMachineData':{'luckyCoin':'4'," + session + "1,'receivedRewards':[7]}]}}}");
				// the layout: the wheel's sixteen slots, the row of rewards won, the slots' item and effect prefabs
				Give("GUIPrefabs/SlotMachine/SlotMachineItem", Resources.Load<SlotMachineItemView>("GUIPrefabs/SlotMachine/SlotMachineItem").gameObject);
				var effect = Resources.Load<SlotMachineSlotEffectView>("GUIPrefabs/SlotMachine/SMSlotEffectView");
				effect.finalSelectObj.AddComponent<TweenScale>();
				Give("GUIPrefabs/SlotMachine/SMSlotEffectView", effect.gameObject);
				Give("GUIPrefabs/SlotMachine/SMClaimEffectView", Resources.Load<UpgradeConsumeMaterialEffectView>("GUIPrefabs/SlotMachine/SMClaimEffectView").gameObject);
				GameObject prefab = Resources.Load<GameObject>("GUIPrefabs/SlotMachine/SlotMachinePopup");
				SlotMachinePopup layout = prefab.GetComponent<SlotMachinePopup>();
				layout.maxDeltaTime = 0.01f;
				for (int i = 0; i < 16; i++) new GameObject("slot" + i).transform.parent = layout.rouletteContainer.transform;
				for (int i = 0; i < 10; i++) new GameObject("won" + i).AddComponent<SlotMachineItemView>().transform.parent = layout.rewardContainer.transform;
				Give("GUIPrefabs/SlotMachine/SlotMachinePopup", prefab);

				UICamera.Click(GameScene.MainScreen().btn_wheel.gameObject);
				Engine.Run(2);
				SlotMachinePopup popup = Object.FindObjectOfType<SlotMachinePopup>();
				Assert.Equal("2000-01-01 - 2099-12-31", popup.lbEventTime.text);
				Assert.Equal("1", popup.lbCost.text);
				UICamera.Click(popup.btnStart);
				Engine.Run(300);

				Assert.Empty(Engine.Exceptions);
				Assert.Equal("4", popup.lbTotalToken.text);
				Assert.Equal("2", popup.lbCost.text);
				Assert.Equal(7, popup.rewardContainer.GetComponentsInChildren<SlotMachineItemView>(true)[0].GetID());
			}
			finally
			{
				Done();
			}
		}

		[Fact]
		public void TheOfflineScreenListsTheCavesAndAMineIsStartedClaimedItsLogReadAnotherSearchedAndAttacked()
		{
			try
			{
				SignIn("'teamData':{'teams':[{'purpose':'SCENARIO_1','collectedHeroIds':[1,2]},{'purpose':'MINING_1','collectedHeroIds':[2]},{'purpose':'MINING_2','collectedHeroIds':[1]}]},"
					+ "'vipExp':5,'miningData':{'mines':[{'id':1,'sessionId':'m1','teamId':'MINING_2','startMiningTime':'1000','miningGold':700,'miningGem':3,'progress':2,'state':1}],'defenseRecords':[{'id':5,'isClaimed':false}]}",
					"MINING_START", "{'sessionId':'m2'}",
					"MINING_CLAIM_REWARD", "{'miningGold':700,'miningGem':3,'currentGold':5700,'currentGem':103}",
					"MINING_READ_DEFENSE_RECORD", "{'receivedKeyCount':1,'currentMineAttackKey':7}",
					"SEARCH_TARGET_MINE", "{'searchCount':1,'targetMines':[{'userDisplayName':'Rival','userLevel':12,'goldBooty':900,'gemBooty':2,'miningSessionId':'t9',"
						+ "'defenders':[{'formation':{'configId':0},'slots':[{'configId':101,'level':1,'equipments':[]},{'configId':-1,'equipments':[]}]}]}]}",
					"MINING_START_ATTACK", "{'battleId':'b1','currentMineAttackKey':6,'seed':7}",
					"MINING_END_ATTACK", "{'battleId':'b1','goldBooty':900,'gemBooty':2,'currentGold':5600,'currentGem':105}");
				// the layouts: the caves' panel of the offline screen; the mines' table (four mines, their members) and
				// the modes of the mine progress popup
				GameObject prefab = Resources.Load<GameObject>("GUIPrefabs/Popup/OfflineModePopup");
				Child<BootyCaveView>(prefab, "caves");
				Give("GUIPrefabs/Popup/OfflineModePopup", prefab);
				prefab = Resources.Load<GameObject>("GUIPrefabs/OfflineMode/MyMineProgressPopup");
				MyMineProgressPopup layout = prefab.GetComponent<MyMineProgressPopup>();
				for (int m = 0; m < 4; m++)
				{
					MyMineView mine = Child<MyMineView>(layout.table.gameObject, "mine" + m);
					mine.mineId = m;
					Children<MyMineMemberView>(mine.producedView.table_member.gameObject, "member", 3);
				}
				layout.mode.mode = Array.ConvertAll(Children<Transform>(layout.mode.gameObject, "", 3), t => t.gameObject);
				Give("GUIPrefabs/OfflineMode/MyMineProgressPopup", prefab);
				OfflineModeDataManager caves = Service.Get<OfflineModeDataManager>();
				int errors = 0;
				Service.Get<SignalManager>().showErrorPopupSignal.AddListener(e => errors++);

				UICamera.Click(GameScene.MainScreen().battleBtn.gameObject);
				Engine.Run(2);
				UICamera.Click(Object.FindObjectOfType<BattleMenuPopup>().mineBtn.gameObject);
				Engine.Run(2);
				OfflineModePopup offline = Object.FindObjectOfType<OfflineModePopup>();
				BootyCaveView panel = offline.GetComponentInChildren<BootyCaveView>();
				Assert.Equal("1/2", panel.lb_mineAvailable.text);
				Assert.Equal("1,000", panel.lb_searchCost.text);
				Assert.True(offline.logNotice.activeSelf);

				// the first mine started: its mode, the defense team popup's OK
				UICamera.Click(panel.btn_miningSelect);
				Engine.Run(2);
				MyMineProgressPopup progress = Object.FindObjectOfType<MyMineProgressPopup>();
				MyMineView[] mines = progress.table.GetComponentsInChildren<MyMineView>(true);
				Assert.Equal(new[] { true, false, false, false }, Array.ConvertAll(mines, m => m.availableView.gameObject.activeSelf));
				Assert.True(mines[1].claimRewardView.gameObject.activeSelf);
				UICamera.Click(mines[0].availableView.btn_begin);
				Engine.Run(2);
				UICamera.Click(progress.mode.btn_start);
				Engine.Run(2);
				CaveTeamFormationPopup team = Object.FindObjectOfType<CaveTeamFormationPopup>();
				UICamera.Click(team.btnRight);
				Engine.Run(3);
				Assert.Equal("m2", caves.GetGoldCaveWithMineId(0).GetMyMineData().data.sessionId);
				Assert.True(mines[0].producedView.gameObject.activeSelf);

				// the finished mine claimed
				UICamera.Click(mines[1].claimRewardView.btn_collect);
				Engine.Run(3);
				UICamera.Click(Object.FindObjectOfType<MiningClaimRewardPopup>().btn_ok);
				Engine.Run(2);
				Assert.Equal(5700, User.gold);
				Assert.Equal(103, User.gem);
				Assert.Null(caves.GetGoldCaveWithMineId(1));
				Assert.True(mines[1].availableView.gameObject.activeSelf);

				// the defense log read
				UICamera.Click(offline.btnLog);
				Engine.Run(2);
				UICamera.Click(Object.FindObjectOfType<OfflineModeLogPopup>().btnRead);
				Engine.Run(2);
				UICamera.Click(Object.FindObjectOfType<OfflineModeReadRecordResultPopup>().btnOk);
				Engine.Run(2);
				Assert.True(User.miningData.defenseRecords[0].isClaimed);
				Assert.Equal(7, User.GetOfflineModeKey());
				Assert.False(offline.logNotice.activeSelf);

				// a mine to rob searched, then attacked: first with no hero in the team (refused), then with one
				UICamera.Click(panel.wg_plunderSearch);
				Engine.Run(3);
				Assert.Equal(4700, User.gold);
				Assert.Equal(1, User.miningData.searchCount);
				MyMinePlunderPopup plunder = Object.FindObjectOfType<MyMinePlunderPopup>();
				Assert.Equal("Rival", plunder.lb_name.text);
				Assert.Equal("900", plunder.lb_plunderGold.text);
				UICamera.Click(plunder.btn_plunder);
				Engine.Run(2);
				UICamera.Click(team.btnRight);
				Engine.Run(2);
				Assert.Equal(1, errors);
				Assert.DoesNotContain("MINING_START_ATTACK", sent);
				// the hero the team editor adds (the formation's slots are not in this popup, see the report)
				Service.Get<SignalManager>().quickHeroAddToTeamSignal.Dispatch(new SendHeroAddObject(2, 0, Purpose.CLONE));
				UICamera.Click(team.btnRight);
				Engine.Run(3);

				Assert.Empty(Engine.Exceptions);
				Assert.Equal(6, User.GetOfflineModeKey());
				Assert.True(caves.GetGoldCavePlunder().isStartAttack);
				Assert.Equal("b1", Service.Get<CacheServerRequestData>().GetMiningAttackBattleID());
				Assert.Equal("CaveBattleArena", Service.Get<GameStaticData>().startPvPParameter.sceneName);

				// the cave battle fought to its end, the booty applied
				ModesTests.Battle<CaveBattleArenaStart>("CaveBattleArena");
				for (int f = 0; f < 3000 && !sent.Contains("MINING_END_ATTACK"); f++) Engine.Frame();
				Engine.Run(5);
				Assert.Empty(Engine.Exceptions);
				Assert.True(GameScene.Received["MINING_END_ATTACK"].GetBool("result"));
				Assert.Equal(5600, User.gold);
				Assert.Equal(105, User.gem);
				Assert.Null(caves.GetGoldCavePlunder());
			}
			finally
			{
				Done();
			}
		}
	}
}
