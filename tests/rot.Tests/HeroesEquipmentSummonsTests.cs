using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using drataTo.Utils.Core;
using rot.main;
using rot.main.datamanager;
using rot.main.view;
using strange.extensions.context.impl;
using UnityEngine;
using Xunit;

namespace rot.Tests
{
	// Jobs 4, 5 and 6 (heroes, equipment, summons) from the game's start: a guest with seven heroes, three pieces of
	// equipment, scrolls and gems signs in, the main screen and a camera stand as the scene holds them, the layouts of
	// the prefabs whose children the popups read are given, and the player's buttons are pressed. JSON is written with '.
	public class HeroesEquipmentSummonsTests : IDisposable
	{
		readonly string folder = Path.Combine(Path.GetTempPath(), "rot-heroes-" + Guid.NewGuid().ToString("N"));
		readonly List<string> provided = new List<string>();
		readonly List<string> sent = new List<string>();

		public HeroesEquipmentSummonsTests() { Directory.CreateDirectory(folder); }

		public void Dispose()
		{
			foreach (string p in provided) Resources.Provide(p, null);
			GameScene.Clear();
			Directory.Delete(folder, true);
		}

		static string Hero(int id, int config, int level, int upgrade = 0, int flags = 0, string equipment = "")
		{
			return "{'collectId':" + id + ",'configId':" + config + ",'type':'HERO','level':" + level + ",'exp':0,'upgradeLevel':" + upgrade
				+ ",'upgradeExp':0,'flags':" + flags + ",'equipmentCollectIds':[" + equipment + "],'skillData':{'skills':[]}}";
		}

		static string Equipment(int id, string type, string sockets, int atk)
		{
			return "{'collectId':" + id + ",'configId':" + id + ",'type':'EQUIPMENT','enhanceLevel':0,'enhanceExp':0,'sockets':[" + sockets + "],'uncompressedConfigId':"
				+ "{'type':'" + type + "','quality':'White','grade':1,'basicStatsList':[{'type':'atkPwValue','values':[" + atk + "]}],'bonusStatsList':[]}}";
		}

		// Knight 1 leads Archer 2 and wears weapon 1; Mage 3 is locked; Knight 4 stands at its top level and upgrade;
		// Paladin 5, Archer 6 and Knight 7 wait in the inventory. Weapon 2 has an empty socket, armor 3 is free.
		static readonly string User = "{'UserData':{'userId':'u1','displayName':'Tester','exp':3000,'gold':50000,'gem':1000,'tutorialData':{'progress':[1]},"
			+ "'mainQuestData':{'questsStatuses':[]},'eventData':{'firstTopUpData':{'firstTopUpTimeInSeconds':'0'}},'crusadeData':{'deadHeroes':[]},"
			+ "'teamData':{'teams':[{'purpose':'SCENARIO_1','collectedHeroIds':[1,2],'formationId':0}]},'inventoryData':{'maxHeroSlot':50,'heroCollectItems':["
			+ string.Join(",", Hero(1, 1, 1, equipment: "1"), Hero(2, 2, 1), Hero(3, 103, 1, flags: 1), Hero(4, 1, 3, 3), Hero(5, 104, 1), Hero(6, 102, 3), Hero(7, 101, 2))
			+ "],'equipmentCollectItems':[" + string.Join(",", Equipment(1, "Weapon", "", 10), Equipment(2, "Weapon", "-1", 20), Equipment(3, "Armor", "", 30)) + "],"
			+ "'scrollCollectItems':[{'collectId':1,'configId':1,'type':'COMBINE_SCROLL','count':6},{'collectId':2,'configId':2,'type':'COMBINE_SCROLL','count':1}],"
			+ "'socketGemCollectItems':[{'collectId':1,'configId':1,'type':'SOCKET_GEM'}],'materialCollectItems':["
			+ "{'collectId':0,'configId':0,'type':'RELEASE_HERO_MATERIAL','count':1},{'collectId':1,'configId':1,'type':'RELEASE_HERO_MATERIAL','count':1},{'collectId':2,'configId':2,'type':'RELEASE_HERO_MATERIAL','count':2}]}}}";

		void Answer(string cmd, string json) { File.WriteAllText(Path.Combine(folder, cmd + ".json"), json.Replace('\'', '"')); }

		void Provide(string path, UnityEngine.Object asset) { Resources.Provide(path, asset); provided.Add(path); }

		static T Popup<T>(string name) { return ((SignalContext)Context.firstContext).injectionBinder.GetInstance<T>(name); }

		static UserCollectData Collect { get { return Service.Get<UserCollectData>(); } }

		static void Press(GameObject button, int frames = 3)
		{
			UICamera.Click(button);
			Engine.Run(frames);
		}

		// A prefab's layout: its view T, with n children for each list of widgets the view holds.
		T Prefab<T>(string path, int n = 3) where T : Component
		{
			T view = Resources.Load<T>(path);
			foreach (FieldInfo f in typeof(T).GetFields())
			{
				Type e = f.FieldType.GetElementType();
				if (e == null || !typeof(UnityEngine.Object).IsAssignableFrom(e) || ((Array)f.GetValue(view)).Length > 0) continue;
				Array a = Array.CreateInstance(e, n);
				for (int i = 0; i < n; i++)
				{
					Transform c = view.transform.Find(f.Name + "/" + i);
					a.SetValue(e == typeof(GameObject) ? (object)c.gameObject : c.GetComponent(e), i);
				}
				f.SetValue(view, a);
			}
			Provide(path, view.gameObject);
			return view;
		}

		// The game from its start with the player above to the main screen, a camera, and the prefabs' layouts.
		MainScreenView Start(string user = null)
		{
			File.WriteAllText(Path.Combine(folder, "uservariables.json"), (user ?? User).Replace('\'', '"'));
			GameScene.SignIn(folder).OnSendRequestEvent += sent.Add;
			GameScene.Loading();
			MainScreenView main = GameScene.MainScreen();
			new GameObject("Camera").AddComponent<Camera>();

			TeamView team = Prefab<TeamView>("GUIPrefabs/Popup/Team");
			for (int i = 0; i < 3; i++) team.transform.Find("Tabs/" + i).GetComponent<TeamTabView>().pupose = (Purpose)i;
			team.transform.Find("Tabs").GetComponent<UITable>();
			for (int i = 0; i < 5; i++) team.transform.Find("Cards/" + i).GetComponent<CardView>();
			Prefab<TeamLeaderInfo>("Leader").transform.parent = team.transform;
			HeroAndItemPopup heroAndItem = Prefab<HeroAndItemPopup>("GUIPrefabs/Popup/HeroAndItemPopup");
			for (int i = 0; i < 2; i++) heroAndItem.transform.Find("tabs/" + i).GetComponent<InventoryTabView>();
			heroAndItem.NormalInventory.slotCount.transform.parent = heroAndItem.NormalInventory.transform.Find("slots");
			Prefab<NormalInventoryRowView>("GUIPrefabs/Inventory/NormalInventoryRowView");
			Transform info = Prefab<HeroInfoPopup>("GUIPrefabs/Popup/HeroInfoPopup").transform;
			info.Find("btn_enhance").GetComponent<HeroInfoEnhanceButtonView>();
			info.Find("btn_rankup").GetComponent<HeroInfoRankUpButonView>();
			info.Find("btn_equipment").GetComponent<HeroInfoEquipmentButtonView>();
			info.Find("btn_combine").GetComponent<HeroInfoCombineButtonView>();
			Prefab<HeroInfoSkillDetailContainer>("UIPrefabs/HeroInfoSkillDetailContainer", 4);
			Prefab<HeroInfoOverviewContainer>("UIPrefabs/HeroInfoOverviewContainer", 4);
			Prefab<UpgradeInventoryRowView>("GUIPrefabs/Inventory/UpgradeInventoryRowView").itemPrefab.transform.Find("inUse/label").GetComponent<UILabel>();
			Transform upgrade = Prefab<HeroUpgradePopup>("GUIPrefabs/Popup/HeroUpgradePopup").transform;
			upgrade.Find("coin").GetComponent<HeroUpgradeCoinView>().transform.Find("table").GetComponent<UITable>();
			upgrade.Find("inventory").GetComponent<UpgradeInventoryView>();
			upgrade.Find("material").GetComponent<HeroUpgradeMaterialView>();
			upgrade.Find("exp").GetComponent<HeroUpgradeExpView>();
			upgrade.Find("lvlup").GetComponent<HeroUpgradeLvlUpEffectView>();
			return main;
		}

		// The hero info of a hero, opened as a player does: the main screen's hero button, the hero's card, the tooltip's info.
		static HeroInfoPopup Info(MainScreenView main, int collectId)
		{
			Press(main.btn_item.gameObject);
			var cards = Popup<HeroAndItemPopup>("HeroAndItemPopup").NormalInventory.GetComponentsInChildren<NormalInventoryItemView>();
			Press(cards.First(c => c.collectData.collectID == collectId).gameObject);
			Press(Popup<InventoryCardTooltipPopup>("InventoryCardTooltipPopup").btn_info);
			return Popup<HeroInfoPopup>("HeroInfoPopup");
		}

		// The equipment popup's layout: its list, tabs, the hero's slots and the slot mask, the enhance panel (its rank-up
		// part shown at the top enhance level), and the comparer's two info panels with their buttons.
		void EquipmentLayout()
		{
			Prefab<BaseInventoryRowView>("GUIPrefabs/Inventory/EquipmentInventoryRowView").itemPrefab.GetComponent<EquipmentInventoryItemView>();
			Prefab<BaseInventoryRowView>("GUIPrefabs/Inventory/SocketGemInventoryRowView").itemPrefab.GetComponent<SocketGemInventoryItemView>();
			Prefab<SocketGemEquipPopup>("GUIPrefabs/SocketGem/SocketGemEquipPopup", 1);
			EquipmentPopup layout = Prefab<EquipmentPopup>("GUIPrefabs/Popup/EquipmentPopup");
			layout.transform.Find("inventory").GetComponent<EquipmentInventoryView>();
			for (int i = 0; i < 3; i++) layout.transform.Find("tabs/" + i).GetComponent<EquipmentInventoryTabView>();
			layout.wg_hero.GetComponent<EquipmentHeroSelectView>();
			layout.wg_enhance.GetComponent<EquipmentEnhanceView>().maxObj.transform.Find("rankup").GetComponent<EquipmentRankUpGoldView>();
			SelectEquipmentMaskView mask = layout.transform.Find("mask").GetComponent<SelectEquipmentMaskView>();
			for (int i = 0; i < 5; i++)
			{
				layout.wg_hero.transform.Find("slots/" + i).GetComponent<EquipmentView>().slot = (EquipmentSlot)i;
				mask.transform.Find("slot" + i).GetComponent<EquipmentSlotView>().slot = (EquipmentSlot)i;
			}
			EquipmentComparerPopup sides = Prefab<EquipmentComparerPopup>("GUIPrefabs/Popup/EquipmentComparerPopup", 2);
			foreach (EquipmentInfoPopup side in new[] { sides.leftPopup, sides.rightPopup })
				foreach (EquipmentInfoButtonType type in Enum.GetValues(typeof(EquipmentInfoButtonType)))
				{
					EquipmentInfoButtonView view = side.transform.Find("buttons/" + type).GetComponent<EquipmentInfoButtonView>();
					view.type = type;
					view.transform.Find("label").GetComponent<UILabel>();
				}
		}

		static GameObject Button(EquipmentInfoPopup side, EquipmentInfoButtonType type)
		{
			return side.GetComponentsInChildren<EquipmentInfoButtonView>().First(b => b.type == type).gameObject;
		}

		// The equipment popup from the hero info's equipment button, and an equipment of its list picked.
		EquipmentPopup PickEquipment(MainScreenView main, int collectId)
		{
			Press(Info(main, 1).GetComponentInChildren<HeroInfoEquipmentButtonView>().gameObject);
			EquipmentPopup popup = Popup<EquipmentPopup>("EquipEquipmentPopup");
			Press(popup.GetComponentInChildren<EquipmentInventoryView>().GetComponentsInChildren<EquipmentInventoryItemView>().First(c => c.collectData != null && c.collectData.collectID == collectId).gameObject);
			return popup;
		}

		[Fact]
		public void HeroesAreShownAddedEnhancedRankedUpAndSoldButALockedHeroIsNotSold()
		{
			Answer("HERO_ADD", "{}");
			Answer("HERO_UPGRADE", "{'heroUpgradeExp':50,'heroUpgradeLevel':0,'currentGold':49900,'mulId':1}");
			Answer("HERO_RANK_UP", "{'configHeroId':11,'currentGold':48900,'collectRankUpScrollId':1,'currentRankUpScrollCount':1}");
			Answer("HERO_SELL", "{'currentGold':49300}");
			// five hero slot packs bought before: the next one's price is the second tier's
			MainScreenView main = Start(User.Replace("'gem':1000,", "'gem':1000,'shopData':{'boughtProductDatas':[{'itemId':20000003,'purchasedCount':5}]},"));

			Press(main.btn_item.gameObject);
			NormalInventoryView inventory = Popup<HeroAndItemPopup>("HeroAndItemPopup").NormalInventory;
			Assert.Equal("7/50", inventory.slotCount.text);
			Press(inventory.btn_buySlot);
			Assert.Equal("100", Popup<InventoryExpansionPopup>("InventoryExpansionPopup").lbPrice.text);
			Press(Popup<InventoryExpansionPopup>("InventoryExpansionPopup").closeBtn.gameObject);
			Assert.Equal(7, inventory.GetComponentsInChildren<NormalInventoryItemView>().Length);

			HeroInfoPopup info = Info(main, 6);
			Assert.Equal("Archer **", info.lb_name.text);
			Press(info.addBtn.gameObject);
			Assert.Equal(new List<int> { 1, 2, 6 }, Service.Get<UserTeam>().data[Purpose.SCENARIO_1].team);

			// Knight 1 enhanced with Knight 7
			Press(Info(main, 1).GetComponentInChildren<HeroInfoEnhanceButtonView>().gameObject);
			HeroUpgradePopup upgrade = Popup<HeroUpgradePopup>("HeroUpgradePopup");
			Press(upgrade.InventoryView.GetComponentsInChildren<UpgradeInventoryItemView>().First(c => c.collectData.collectID == 7).gameObject);
			Press(upgrade.GetComponentInChildren<HeroUpgradeCoinView>().btn_upgrade);
			Press(Popup<UpgradeConfirmPopup>("UpgradeConfirmPopup").btn_accept);
			Assert.Equal(50, Collect.GetHeroCollectData(1).enchantExp);
			Assert.Null(Collect.GetHeroCollectData(7));
			Assert.Equal(49900, Service.Get<UserData>().gold);

			// Knight 4 ranked up with the scrolls of its group
			Press(Info(main, 4).GetComponentInChildren<HeroInfoRankUpButonView>().gameObject);
			Press(Popup<HeroRankupPopup>("HeroRankupPopup").rankupBtn);
			Assert.Equal(11, Collect.GetHeroCollectData(4).ID);
			Assert.Equal(1, Collect.GetCombineScrollCollectDataByID(1).quantity);

			// the locked Mage's sale is refused; Paladin 5 is sold
			Press(Info(main, 3).sellBtn);
			Assert.Equal(LocalizationText.HERO_IS_LOCKED, Popup<TooltipAtPosition>("TooltipAtPosition").lb_text.text);
			Assert.DoesNotContain("HERO_SELL", sent);
			Press(Info(main, 5).sellBtn);
			Press(Popup<ConfirmPopup>("ConfirmPopup").btn_accept);
			Assert.Null(Collect.GetHeroCollectData(5));
			Assert.NotNull(Collect.GetHeroCollectData(3));
			Assert.Equal(49300, Service.Get<UserData>().gold);
			Assert.Equal(new[] { "HERO_ADD", "HERO_UPGRADE", "HERO_RANK_UP", "HERO_SELL" }, sent.Where(c => c.StartsWith("HERO_")));
			Assert.Empty(Engine.Exceptions);
		}

		[Fact]
		public void TwoHeroesAreCombinedWithAScrollOfTheNextStarButNotWithoutAScroll()
		{
			Answer("HERO_COMBINE", "{'collectedHeroId':50,'configHeroId':11}");
			MainScreenView main = Start();
			Prefab<HeroCombinePopup>("GUIPrefabs/Combine/HeroCombinePopup").transform.Find("inventory").GetComponent<CombineInventoryView>();
			Prefab<BaseInventoryRowView>("GUIPrefabs/Inventory/CombineInventoryRowView").itemPrefab.GetComponent<CombineInventoryItemView>();
			Prefab<BaseInventoryRowView>("GUIPrefabs/Inventory/CombineScrollInventoryRowView").itemPrefab.GetComponent<CombineScrollInventoryItemView>();
			HeroCombinePreparePopup prepare = Prefab<HeroCombinePreparePopup>("GUIPrefabs/Combine/HeroCombinePreparePopup", 2);
			prepare.delayDuration = 1;
			prepare.maskTween = prepare.transform.Find("mask").GetComponent<TweenAlpha>();

			// Knight 4, at its top level and upgrade, with Knight 7: both scrolls give a two-star hero; the popup closed unchosen
			Press(Info(main, 4).GetComponentInChildren<HeroInfoCombineButtonView>().gameObject);
			HeroCombinePopup combine = Popup<HeroCombinePopup>("HeroCombinePopup");
			GameObject knight = combine.GetComponentsInChildren<CombineInventoryItemView>().First(c => c.collectData != null && c.collectData.collectID == 7).gameObject;
			Press(knight);
			HeroCombineScrollPopup scrolls = Popup<HeroCombineScrollPopup>("HeroCombineScrollPopup");
			Assert.Equal(new[] { 1, 2 }, scrolls.inventory.collectdata.Select(c => c.ID).OrderBy(id => id));
			Press(scrolls.close);
			Press(combine.btn_combine);
			Assert.Equal(LocalizationText.NEED_COMBINE_SCROLL, Popup<ErrorPopup>("ErrorPopup").content.text);
			Assert.DoesNotContain("HERO_COMBINE", sent);

			// the Knight scroll chosen, the combine confirmed
			Press(knight);
			Press(scrolls.inventory.GetComponentsInChildren<CombineScrollInventoryItemView>().First(c => c.collectData != null && c.collectData.ID == 1).gameObject);
			Assert.False(scrolls.gameObject.activeSelf);
			Press(combine.btn_combine);
			Press(Popup<CombineConfirmPopup>("CombineConfirmPopup").btn_ok, 200);
			Assert.Null(Collect.GetHeroCollectData(4));
			Assert.Null(Collect.GetHeroCollectData(7));
			Assert.Equal(11, Collect.GetHeroCollectData(50).ID);
			Assert.Equal("Knight **", Popup<HeroCombineResultPopup>("HeroCombineResultPopup").nameLb.text);
			Assert.Single(sent, "HERO_COMBINE");
			Assert.Empty(Engine.Exceptions);
		}

		[Fact]
		public void EquipmentIsEquippedUnequippedEnhancedSocketedAndSoldButAnEnhanceBeyondTheGoldIsNotSent()
		{
			Answer("HERO_EQUIP_ITEM", "{'collectHeroId':1,'collectEquipmentId':2,'replacedCollectEquipmentId':-1}");
			Answer("HERO_UNEQUIP_ITEM", "{'collectHeroId':1,'currentGem':1000,'currentGold':49000}");
			Answer("EQUIPMENT_ENHANCE", "{'collectEquipmentId':2,'success':true,'enhanceLevel':1,'currentGold':48500,'newlyUnlockedSocketsCount':0,'equipmentConfigId':"
				+ "{'type':'Weapon','quality':'White','grade':1,'basicStatsList':[{'type':'atkPwValue','values':[22]}],'bonusStatsList':[]}}");
			Answer("INSERT_SOCKET_GEM_TO_EQUIPMENT", "{'eci':2,'sgci':1,'si':0}");
			Answer("EQUIPMENT_SELL", "{'currentGold':48600}");
			MainScreenView main = Start();
			EquipmentLayout();

			// weapon 2 picked from the list, EQUIP, then the hero's second weapon slot
			EquipmentPopup popup = PickEquipment(main, 2);
			EquipmentInventoryView inventory = popup.GetComponentInChildren<EquipmentInventoryView>();
			EquipmentComparerPopup comparer = Popup<EquipmentComparerPopup>("EquipmentComparerPopup");
			Press(Button(comparer.rightPopup, EquipmentInfoButtonType.EQUIP));
			Press(popup.GetComponentsInChildren<EquipmentSlotView>().First(v => v.slot == EquipmentSlot.SECONDARY_WEAPON).gameObject);
			Assert.Equal(new[] { 1, 2 }, Collect.GetHeroCollectData(1).equipmentIDs.Take(2));

			// weapon 1 taken off from the hero's first slot
			EquipmentView[] worn = popup.wg_hero.GetComponentsInChildren<EquipmentView>();
			Press(worn[0].icon.gameObject);
			Press(Button(comparer.leftPopup, EquipmentInfoButtonType.UNEQUIP));
			Press(Popup<ConfirmPopup>("ConfirmPopup").btn_accept);
			Assert.Equal(-1, Collect.GetHeroCollectData(1).equipmentIDs[0]);
			Assert.Equal(-1, Collect.GetEquipmentCollectData(1).GetCurrentHeroUse());
			Assert.Equal(49000, Service.Get<UserData>().gold);

			// weapon 2 enhanced once; the next level costs more gold than the player has
			Press(worn[1].icon.gameObject);
			Press(Button(comparer.leftPopup, EquipmentInfoButtonType.ENHANCE));
			EquipmentEnhanceView enhance = popup.wg_enhance.GetComponent<EquipmentEnhanceView>();
			Press(enhance.enhanceGoldView.btn_ok);
			Assert.Equal(1, Collect.GetEquipmentCollectData(2).enhanceLv);
			Press(enhance.enhanceGoldView.btn_ok);
			Assert.Equal(LocalizationText.NOT_ENOUGH_GOLD, Popup<ConfirmPopup>("ConfirmPopup").content.text);
			Assert.Single(sent, "EQUIPMENT_ENHANCE");
			Press(enhance.btn_close);

			// gem 1 set in weapon 2's socket
			Press(worn[1].icon.gameObject);
			Press(Button(comparer.leftPopup, EquipmentInfoButtonType.ADD_GEM));
			SocketGemEquipPopup gems = Popup<SocketGemEquipPopup>("SocketGemEquipPopup");
			Press(gems.inventoryView.GetComponentsInChildren<SocketGemInventoryItemView>().First(c => c.collectData != null).gameObject);
			Press(gems.btnConfirm[0]);
			Assert.Equal(1, Collect.GetEquipmentCollectData(2).GetCurrentGemAdded(0));

			// armor 3 sold from the armor tab
			Press(popup.GetComponentsInChildren<EquipmentInventoryTabView>()[1].gameObject);
			InventorySellPanelView sell = popup.GetComponentInChildren<InventorySellPanelView>();
			Press(sell.btn_sell);
			Press(inventory.GetComponentsInChildren<EquipmentInventoryItemView>().First(c => c.collectData != null && c.collectData.collectID == 3).gameObject);
			Press(sell.btn_sell);
			Assert.Equal(string.Format(LocalizationText.SELL_MULTI_EQUIPMENT, 1, 100), Popup<ConfirmPopup>("ConfirmPopup").content.text);
			Press(Popup<ConfirmPopup>("ConfirmPopup").btn_accept);
			Assert.Null(Collect.GetEquipmentCollectData(3));
			Assert.Equal(48600, Service.Get<UserData>().gold);
			Assert.Empty(Engine.Exceptions);
		}

		[Fact]
		public void AScrollSummonAndAChestShopBuyAddTheNewHeroesAndShowThemButTooFewScrollsSummonNone()
		{
			Answer("SCROLL_SUMMONING", "{'currentGold':49000,'scroll':{'type':'Scroll','configId':'1','quantity':1,'collectedId':1,'source':'SCROLL_SUMMONING'},"
				+ "'result':{'type':'Hero','configId':'1','quantity':1,'collectedId':40,'source':'SCROLL_SUMMONING'}}");
			Answer("BUY_ITEM", "{'currentGold':49000,'currentGem':100,'result':[{'type':'Hero','configId':'11','quantity':1,'collectedId':41,'source':'OPEN_PREMIUM_CHEST'},"
				+ "{'type':'Hero','configId':'12','quantity':1,'collectedId':42,'source':'OPEN_PREMIUM_CHEST'}],'shopData':{}}");
			MainScreenView main = Start();
			Prefab<ScrollSummonInfoPopup>("GUIPrefabs/Popup/ScrollSummonInfoPopup", 4);
			Prefab<ChestShopPopup>("GUIPrefabs/Popup/ChestShopPopup");
			Prefab<DrawShopBoughtPopup>("GUIPrefabs/Shop/DrawShopBoughtPopup", 10);

			// the scroll tab: the Archer scroll is one of too few (its places name the arena shop), the Knight scroll summons
			Press(main.btn_item.gameObject);
			HeroAndItemPopup popup = Popup<HeroAndItemPopup>("HeroAndItemPopup");
			Press(popup.GetComponentsInChildren<InventoryTabView>()[1].gameObject);
			NormalInventoryItemView[] scrolls = popup.NormalInventory.GetComponentsInChildren<NormalInventoryItemView>().Where(c => c.collectData != null).ToArray();
			Assert.Equal(new[] { 1, 2 }, scrolls.Select(c => c.collectData.ID).OrderBy(id => id));
			Press(scrolls.First(c => c.collectData.ID == 2).gameObject);
			ScrollSummonInfoPopup info = Popup<ScrollSummonInfoPopup>("ScrollSummonInfoPopup");
			Press(info.btn_summon);
			Assert.Equal(LocalizationText.DONT_HAVE_ENOUGH_SCROLL, Popup<TooltipAtPosition>("TooltipAtPosition").lb_text.text);
			Assert.DoesNotContain("SCROLL_SUMMONING", sent);
			Press(info.btn_notice);
			Assert.EndsWith(LocalizationText.SHOP_ARENA, UnityEngine.Object.FindObjectOfType<ScrollPlacePopup>().arenaShop.label.text);
			Press(scrolls.First(c => c.collectData.ID == 1).gameObject);
			Press(info.btn_summon);
			Press(Popup<ScrollSummonConfirmPopup>("ScrollSummonConfirmPopup").btn_yes);
			Assert.Equal(1, Collect.GetHeroCollectData(40).ID);
			Assert.Equal(1, Collect.GetCombineScrollCollectDataByID(1).quantity);
			Assert.Equal("Knight *", Popup<SummonResultPopup>("SummonResultPopup").nameLb.text);

			// ten premium chests from the chest shop
			Press(main.btn_chestShop.gameObject);
			Press(UnityEngine.Object.FindObjectOfType<ChestShopPopup>().buyTenButtons[1].gameObject);
			Assert.Equal(11, Collect.GetHeroCollectData(41).ID);
			Assert.Equal(12, Collect.GetHeroCollectData(42).ID);
			Assert.Equal(100, Service.Get<UserData>().gem);
			Assert.Equal(new[] { "Hero 11 x1", "Hero 12 x1" },
				UnityEngine.Object.FindObjectOfType<DrawShopBoughtPopup>().itemLabels.Where(l => l.gameObject.activeSelf).Select(l => l.text));
			Assert.Empty(Engine.Exceptions);
		}

		[Fact]
		public void AWeaponAtItsTopEnhanceIsRankedUpAndItsGemTakenOut()
		{
			Answer("EQUIPMENT_RANK_UP", "{'collectEquipmentId':2,'currentGold':45000,'enhanceLevel':0,'equipmentConfigId':"
				+ "{'type':'Weapon','quality':'White','grade':2,'basicStatsList':[{'type':'atkPwValue','values':[40]}],'bonusStatsList':[]}}");
			Answer("REMOVE_SOCKET_GEM_FROM_EQUIPMENT", "{'eci':2,'sgci':1,'si':0}");
			// weapon 2 at its top enhance with gem 1 in its socket, in the player's data
			MainScreenView main = Start(User.Replace("'enhanceLevel':0,'enhanceExp':0,'sockets':[-1]", "'enhanceLevel':5,'enhanceExp':0,'sockets':[1]"));
			EquipmentLayout();

			EquipmentPopup popup = PickEquipment(main, 2);
			EquipmentComparerPopup comparer = Popup<EquipmentComparerPopup>("EquipmentComparerPopup");
			Press(Button(comparer.rightPopup, EquipmentInfoButtonType.ENHANCE));
			EquipmentRankUpGoldView rankUp = popup.wg_enhance.GetComponentInChildren<EquipmentRankUpGoldView>();
			Assert.Equal("5,000", rankUp.lb_gold.text);
			Press(rankUp.btn_ok);
			Press(UnityEngine.Object.FindObjectOfType<EquipmentRankUpConfirmPopup>().btn_rankUp);
			Assert.Equal(2, Collect.GetEquipmentCollectData(2).GetEquipmentData().GetGrade());
			Assert.Equal(0, Collect.GetEquipmentCollectData(2).enhanceLv);
			Assert.Equal(45000, Service.Get<UserData>().gold);
			Assert.Equal("9,000", rankUp.lb_gold.text);
			Press(popup.wg_enhance.GetComponent<EquipmentEnhanceView>().btn_close);

			PickEquipment(main, 2);
			Press(Button(comparer.rightPopup, EquipmentInfoButtonType.ADD_GEM));
			Press(UnityEngine.Object.FindObjectOfType<SocketGemAddedInfoPopup>().btnRemove);
			Press(Popup<ConfirmPopup>("ConfirmPopup").btn_accept);
			Assert.Equal(-1, Collect.GetEquipmentCollectData(2).GetCurrentGemAdded(0));
			Assert.False(Collect.GetGemCollectData(1).IsAddedToEquipment());
			Assert.Empty(Engine.Exceptions);
		}

		[Fact]
		public void TheNewHeroReleaseExchangesItsMaterialsForAHeroButNotWithTooFewAndSellsAMaterial()
		{
			Answer("EXCHANGE_RELEASE_NEW_HEROES_REWARDS", "{'currentGold':50000,'currentClover':0,'currentMaterials':[{'collectId':0,'configId':0,'type':'RELEASE_HERO_MATERIAL','count':0},"
				+ "{'collectId':1,'configId':1,'type':'RELEASE_HERO_MATERIAL','count':0},{'collectId':2,'configId':2,'type':'RELEASE_HERO_MATERIAL','count':1}],"
				+ "'rewards':[{'type':'Hero','configId':'104','quantity':1,'collectedId':60,'source':'RELEASE_NEW_HEROES'},{'type':'Gold','configId':'0','quantity':1000}]}");
			MainScreenView main = Start();
			Transform layout = Prefab<ReleaseNewHeroPopup>("GUIPrefabs/ReleaseNewHero/ReleaseNewHeroPopup").transform;
			for (int i = 0; i < 3; i++) layout.Find("materials/" + i).GetComponent<rot.main.releaseNewHero.ReleaseNewHeroMaterialView>();

			Press(main.btn_releaseNewHero.gameObject);
			ReleaseNewHeroPopup popup = UnityEngine.Object.FindObjectOfType<ReleaseNewHeroPopup>();
			Press(popup.btn_exchange, 100);
			Assert.Equal(104, Collect.GetHeroCollectData(60).ID);
			Assert.Equal(51000, Service.Get<UserData>().gold);
			Assert.Equal(1, Collect.GetReleaseHeroMaterialQuantity(2));
			Assert.Equal(LocalizationText.CONGRATS_YOU_GOT, UnityEngine.Object.FindObjectOfType<ReleaseNewHeroRewardPopup>().lb_title.text);

			// the materials left are too few for another
			var warnings = new List<string>();
			Service.Get<SignalManager>().showWarningPopupSignal.AddListener(warnings.Add);
			Press(popup.btn_exchange);
			Assert.Equal(new[] { LocalizationText.RELEASE_NEW_HERO_NOT_ENOUGH_MATERIAL }, warnings);
			Assert.Single(sent, "EXCHANGE_RELEASE_NEW_HEROES_REWARDS");

			// one of the first material bought from its + at the release shop's price
			Answer("BUY_ITEM", "{'currentGold':50000,'currentGem':980,'result':[{'type':'Material','configId':'0','quantity':1,'collectedId':0}],'shopData':{}}");
			Press(popup.GetComponentInChildren<rot.main.releaseNewHero.ReleaseNewHeroMaterialView>().btn_plus);
			var purchase = UnityEngine.Object.FindObjectOfType<rot.main.releaseNewHero.ReleaseNewHeroMaterialPurchasePopup>();
			Assert.Equal("20", purchase.lb_cost.text);
			Press(purchase.btn_confirm);
			Assert.Equal(1, Collect.GetReleaseHeroMaterialQuantity(0));
			Assert.Equal(980, Service.Get<UserData>().gem);
			Assert.Empty(Engine.Exceptions);
		}

		[Fact]
		public void TheTwoOfAKindBoardShowsItsRewardsAndAFlippedCardItsOwnButNoFlipWithoutAChance()
		{
			Answer("TWO_OF_A_KIND_FLIP_CARD", "{'flippedCard':{'id':2,'cardId':2,'order':2,'flipped':true,'flipId':1,'matched':false},'matchedCards':[],'rewards':[]}");
			// four cards of two kinds face down, one flip left
			string cards = string.Join(",", new[] { 1, 2, 1, 2 }.Select((card, i) => "{'id':" + (i + 1) + ",'cardId':" + card + ",'order':" + (i + 1) + ",'flipped':false,'flipId':-1,'matched':false}"));
			MainScreenView main = Start(User.Replace("'eventData':{", "'eventData':{'twoOfAKindData':{'id':1,'flipChance':1,'map':{'items':[" + cards + "]}},"));

			Press(main.btn_TOAK.gameObject);
			TwoOfAKindPopup board = UnityEngine.Object.FindObjectOfType<TwoOfAKindPopup>();
			Assert.Equal(new[] { "5,000", "50" }, board.rewardContainer.GetComponentsInChildren<rot.main.view.TOAKRewardView>().Select(r => r.display.quantity.text));
			TOAKCardView[] cardViews = board.cardContainer.GetComponentsInChildren<TOAKCardView>();
			Press(cardViews[1].gameObject);
			Press(Popup<ConfirmPopup>("ConfirmPopup").btn_accept, 60);
			Assert.Equal("50", cardViews[1].display.quantity.text);
			Assert.Equal(0, Service.Get<UserData>().eventData.twoOfAKindData.flipChance);

			// no flip left: the next card is not sent
			Press(cardViews[0].gameObject);
			Assert.Equal(Localization.Get("NOT_ENOUGH_TWO_OF_A_KIND_FLIP_CHANCE"), Popup<ErrorPopup>("ErrorPopup").content.text);
			Assert.Single(sent, "TWO_OF_A_KIND_FLIP_CARD");
			Assert.Empty(Engine.Exceptions);
		}
	}
}
