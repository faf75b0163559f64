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
using Xunit.Abstractions;

namespace rot.Tests
{
	// Heroes, equipment and summons from the main screen: a guest with seven heroes, equipment, scrolls and gems signs in,
	// the main screen stands as its scene holds it, the popups' prefab layouts are given, and the player's buttons are pressed.
	public class HeroesEquipmentSummonsTests : IDisposable
	{
		readonly ITestOutputHelper output;
		readonly string folder = Path.Combine(Path.GetTempPath(), "rot-heroes-" + Guid.NewGuid().ToString("N"));
		readonly List<string> provided = new List<string>();

		public HeroesEquipmentSummonsTests(ITestOutputHelper o) { output = o; Directory.CreateDirectory(folder); }

		public void Dispose()
		{
			foreach (string p in provided) Resources.Provide(p, null);
			GameScene.Clear();
			Directory.Delete(folder, true);
		}

		static string Hero(int id, int config, int level, int upgrade = 0, int flags = 0, string equipment = "")
		{
			return "{\"collectId\":" + id + ",\"configId\":" + config + ",\"type\":\"HERO\",\"level\":" + level + ",\"exp\":0,\"upgradeLevel\":" + upgrade
				+ ",\"upgradeExp\":0,\"flags\":" + flags + ",\"equipmentCollectIds\":[" + equipment + "],\"skillData\":{\"skills\":[]}}";
		}

		static string Equipment(int id, string type, int grade, string sockets)
		{
			return "{\"collectId\":" + id + ",\"configId\":" + id + ",\"type\":\"EQUIPMENT\",\"enhanceLevel\":0,\"enhanceExp\":0,\"sockets\":[" + sockets + "],"
				+ "\"uncompressedConfigId\":{\"type\":\"" + type + "\",\"quality\":\"White\",\"grade\":" + grade + ",\"basicStatsList\":[{\"type\":\"atkPwValue\",\"values\":[" + 10 * id + "]}],\"bonusStatsList\":[]}}";
		}

		// Knight 1 leads the team with Archer 2 and wears weapon 1; Mage 3 is locked; Knight 4 is at its top level and
		// upgrade; Paladin 5, Archer 6 and Knight 7 wait in the inventory.
		const string Heroes = "HEROES";
		static readonly string User = "{\"UserData\":{\"userId\":\"u1\",\"displayName\":\"Tester\",\"exp\":3250,\"gold\":50000,\"gem\":500,"
			+ "\"tutorialData\":{\"progress\":[1]},\"mainQuestData\":{\"questsStatuses\":[]},\"eventData\":{\"firstTopUpData\":{\"firstTopUpTimeInSeconds\":\"0\"}},"
			+ "\"crusadeData\":{\"deadHeroes\":[]},\"teamData\":{\"teams\":[{\"purpose\":\"SCENARIO_1\",\"collectedHeroIds\":[1,2],\"formationId\":0}]},"
			+ "\"inventoryData\":{\"maxHeroSlot\":50,\"maxEquipmentSlot\":50,\"heroCollectItems\":[" + string.Join(",", Hero(1, 101, 1, equipment: "1"), Hero(2, 102, 1),
				Hero(3, 103, 1, flags: 1), Hero(4, 101, 20, 10), Hero(5, 104, 1), Hero(6, 102, 3), Hero(7, 101, 2)) + "],"
			+ "\"equipmentCollectItems\":[" + string.Join(",", Equipment(1, "Weapon", 1, ""), Equipment(2, "Weapon", 1, "-1"), Equipment(3, "Armor", 1, "")) + "],"
			+ "\"scrollCollectItems\":[{\"collectId\":1,\"configId\":10,\"type\":\"COMBINE_SCROLL\",\"count\":3}],"
			+ "\"socketGemCollectItems\":[{\"collectId\":1,\"configId\":1,\"type\":\"SOCKET_GEM\"},{\"collectId\":2,\"configId\":1,\"type\":\"SOCKET_GEM\"}]}}}";

		void Answer(string cmd, string json) { File.WriteAllText(Path.Combine(folder, cmd + ".json"), json); }

		void Provide(string path, UnityEngine.Object asset) { Resources.Provide(path, asset); provided.Add(path); }

		static T Popup<T>(string name) { return ((SignalContext)Context.firstContext).injectionBinder.GetInstance<T>(name); }

		// A prefab's layout: its view T, and n children for each list of widgets the view holds.
		T Prefab<T>(string path, int n = 3) where T : Component
		{
			T view = Resources.Load<T>(path);
			foreach (FieldInfo f in typeof(T).GetFields())
			{
				Type e = f.FieldType.GetElementType();
				if (e == null || !typeof(UnityEngine.Object).IsAssignableFrom(e) || (f.GetValue(view) as Array ?? new object[0]).Length > 0) continue;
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

		void Dump(string tag)
		{
			foreach (var e in Engine.Exceptions) output.WriteLine(tag + " " + e);
			Engine.Exceptions.Clear();
		}

		// The game from its start with the player above, the main screen and a camera as the scene holds them, and the
		// layouts of the prefabs whose children the popups read.
		MainScreenView Start()
		{
			File.WriteAllText(Path.Combine(folder, "uservariables.json"), User);
			string heroes = Resources.Load<TextAsset>("Config/HeroConfig").text.TrimEnd().TrimEnd('}');
			Provide("Config/HeroConfig", new TextAsset(heroes.Replace("\"advance\":{", "\"advance\":{\"105\":{\"id\":105,\"name\":\"Knight\",\"enchantExpGroup\":1,"
				+ "\"grade\":2,\"sellprice\":300,\"maxLevel\":30,\"group\":10,\"groupName\":\"Knight\",\"usedAsRankupResult\":1,\"visible\":1},")
				+ ",\"activeSkill\":{\"101\":{},\"102\":{},\"103\":{},\"104\":{},\"105\":{}}}"));
			Provide("Config/HeroEnchantManager", new TextAsset("{\"enchantMul\":{\"1\":{\"id\":1,\"arate\":10,\"multiple\":100}},\"enchantExpGroup1\":{"
				+ string.Join(",", new[] { 1, 2, 3, 4 }.Select(g => "\"" + g + "\":{\"grade\":" + g + ",\"neededExp\":100,\"providedExp\":60,\"maxlevel\":10}"))
				+ "},\"enchantGold\":{" + string.Join(",", new[] { 1, 2, 3, 4 }.Select(g => "\"" + g + "\":{\"grade\":" + g + ",\"goldPerOne\":" + g * 100 + "}")) + "}}"));
			Provide("Config/HeroRankupConfig", new TextAsset("{\"scrolls\":{\"10\":{\"id\":10,\"groupId\":10}},"
				+ "\"requirements\":{\"0\":{\"id\":0,\"fromGrade\":1,\"toGrade\":2,\"scrollCount\":1,\"gold\":1000}}}"));
			Provide("Config/EquipmentConfig", new TextAsset("{\"unequipCosts\":{\"0\":{\"grade\":1,\"gem\":0,\"gold\":1000}}}"));
			Provide("Config/EquipmentEnhanceConfig", new TextAsset("{\"maxEnhanceByGrades\":{\"1\":{\"id\":1,\"grade\":1,\"maxEnhance\":5}},"
				+ "\"itemEnhanceLevel\":{\"1_1\":{\"id\":\"1_1\",\"grade\":1,\"goalEnhanceLevel\":1,\"rate\":1,\"gainStats\":10,\"gold\":500}}}"));
			Provide("Config/GemConfig", new TextAsset("{\"stats\":{\"1\":{\"id\":1,\"grade\":1,\"type\":\"WEAPON\",\"option\":1,\"atkPw\":5}},\"options\":{\"1\":{\"id\":1,\"localizationKey\":\"GEM_OPTION\",\"multiple\":1}},\"prices\":{\"1\":{\"grade\":1,\"sellPrice\":50}}}"));
			Provide("Config/ScrollSummoningConfig", new TextAsset("{\"requires\":{\"1\":{\"grade\":1,\"requiredScrolls\":3,\"requiredGold\":1000},\"2\":{\"grade\":2,\"requiredScrolls\":5,\"requiredGold\":2000}}}"));
			GameScene.SignIn(folder);
			MainScreenView main = GameScene.MainScreen();
			new GameObject("Camera").AddComponent<Camera>().gameObject.AddComponent<UICamera>();

			TeamView team = Prefab<TeamView>("GUIPrefabs/Popup/Team");
			foreach (Purpose p in new[] { Purpose.SCENARIO_1, Purpose.SCENARIO_2, Purpose.SCENARIO_3 })
				team.transform.Find("Tabs/" + p).GetComponent<TeamTabView>().pupose = p;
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
			Prefab<HeroInfoSkillDetailContainer>("UIPrefabs/HeroInfoSkillDetailContainer", 4);
			Prefab<HeroInfoOverviewContainer>("UIPrefabs/HeroInfoOverviewContainer", 4);
			Prefab<UpgradeInventoryRowView>("GUIPrefabs/Inventory/UpgradeInventoryRowView").itemPrefab.transform.Find("inUse/label").GetComponent<UILabel>();
			Transform upgrade = Prefab<HeroUpgradePopup>("GUIPrefabs/Popup/HeroUpgradePopup").transform;
			upgrade.Find("coin").GetComponent<HeroUpgradeCoinView>().transform.Find("table").GetComponent<UITable>();
			upgrade.Find("inventory").GetComponent<UpgradeInventoryView>();
			upgrade.Find("material").GetComponent<HeroUpgradeMaterialView>();
			upgrade.Find("exp").GetComponent<HeroUpgradeExpView>();
			upgrade.Find("lvlup").GetComponent<HeroUpgradeLvlUpEffectView>();
			Prefab<BaseInventoryRowView>("GUIPrefabs/Inventory/EquipmentInventoryRowView").itemPrefab.GetComponent<EquipmentInventoryItemView>();
			Prefab<BaseInventoryRowView>("GUIPrefabs/Inventory/SocketGemInventoryRowView").itemPrefab.GetComponent<SocketGemInventoryItemView>();
			EquipmentPopup equipment = Prefab<EquipmentPopup>("GUIPrefabs/Popup/EquipmentPopup");
			equipment.transform.Find("inventory").GetComponent<EquipmentInventoryView>();
			for (int i = 0; i < 3; i++) equipment.transform.Find("tabs/" + i).GetComponent<EquipmentInventoryTabView>();
			equipment.wg_hero.GetComponent<EquipmentHeroSelectView>();
			equipment.wg_enhance.GetComponent<EquipmentEnhanceView>();
			SelectEquipmentMaskView mask = equipment.transform.Find("mask").GetComponent<SelectEquipmentMaskView>();
			for (int i = 0; i < 5; i++)
			{
				equipment.wg_hero.transform.Find("slots/" + i).GetComponent<EquipmentView>().slot = (EquipmentSlot)i;
				mask.transform.Find("slot" + i).GetComponent<EquipmentSlotView>().slot = (EquipmentSlot)i;
			}
			Prefab<SocketGemEquipPopup>("GUIPrefabs/SocketGem/SocketGemEquipPopup", 1);
			EquipmentComparerPopup comparer = Prefab<EquipmentComparerPopup>("GUIPrefabs/Popup/EquipmentComparerPopup", 2);
			foreach (EquipmentInfoPopup side in new[] { comparer.leftPopup, comparer.rightPopup })
				foreach (EquipmentInfoButtonType type in Enum.GetValues(typeof(EquipmentInfoButtonType)))
				{
					EquipmentInfoButtonView button = side.transform.Find("buttons/" + type).GetComponent<EquipmentInfoButtonView>();
					button.type = type;
					button.transform.Find("label").GetComponent<UILabel>();
				}
			return main;
		}

		// The hero info of a hero, opened as a player does: the main screen's hero button, the hero's card, the tooltip's info.
		static HeroInfoPopup Info(MainScreenView main, int collectId)
		{
			UICamera.Click(main.btn_item.gameObject);
			Engine.Run(3);
			var cards = Popup<HeroAndItemPopup>("HeroAndItemPopup").NormalInventory.GetComponentsInChildren<NormalInventoryItemView>();
			UICamera.Click(cards.First(c => c.collectData.collectID == collectId).gameObject);
			Engine.Run(2);
			UICamera.Click(Popup<InventoryCardTooltipPopup>("InventoryCardTooltipPopup").btn_info);
			Engine.Run(3);
			return Popup<HeroInfoPopup>("HeroInfoPopup");
		}

		static UserCollectData Collect { get { return Service.Get<UserCollectData>(); } }

		[Fact]
		public void HeroesAreShownAddedEnhancedRankedUpAndSoldAndALockedHeroStays()
		{
			Answer("HERO_ADD", "{}");
			Answer("HERO_UPGRADE", "{\"heroUpgradeExp\":20,\"heroUpgradeLevel\":1,\"currentGold\":49900,\"mulId\":1}");
			Answer("HERO_RANK_UP", "{\"configHeroId\":105,\"currentGold\":48900,\"collectRankUpScrollId\":1,\"currentRankUpScrollCount\":2}");
			Answer("HERO_SELL", "{\"currentGold\":49300}");
			MainScreenView main = Start();

			UICamera.Click(main.btn_item.gameObject);
			Engine.Run(3);
			NormalInventoryView inventory = Popup<HeroAndItemPopup>("HeroAndItemPopup").NormalInventory;
			Assert.Equal("7/50", inventory.slotCount.text);
			Assert.Equal(7, inventory.GetComponentsInChildren<NormalInventoryItemView>().Length);

			HeroInfoPopup info = Info(main, 6);
			Assert.Equal("Archer **", info.lb_name.text);
			UICamera.Click(info.addBtn.gameObject);
			Engine.Run(3);
			Assert.Equal(new List<int> { 1, 2, 6 }, Service.Get<UserTeam>().data[Purpose.SCENARIO_1].team);

			// enhance Knight 1 with Knight 7
			info = Info(main, 1);
			UICamera.Click(info.GetComponentInChildren<HeroInfoEnhanceButtonView>().gameObject);
			Engine.Run(3);
			HeroUpgradePopup upgrade = Popup<HeroUpgradePopup>("HeroUpgradePopup");
			UICamera.Click(upgrade.InventoryView.GetComponentsInChildren<UpgradeInventoryItemView>().First(c => c.collectData.collectID == 7).gameObject);
			UICamera.Click(upgrade.GetComponentInChildren<HeroUpgradeCoinView>().btn_upgrade);
			Engine.Run(2);
			UICamera.Click(Popup<UpgradeConfirmPopup>("UpgradeConfirmPopup").btn_accept);
			Engine.Run(3);
			Assert.Equal(1, Collect.GetHeroCollectData(1).enchantLv);
			Assert.Null(Collect.GetHeroCollectData(7));
			Assert.Equal(49900, Service.Get<UserData>().gold);

			// rank up Knight 4 with a scroll of its group
			info = Info(main, 4);
			UICamera.Click(info.GetComponentInChildren<HeroInfoRankUpButonView>().gameObject);
			Engine.Run(2);
			UICamera.Click(Popup<HeroRankupPopup>("HeroRankupPopup").rankupBtn);
			Engine.Run(3);
			Assert.Equal(105, Collect.GetHeroCollectData(4).ID);
			Assert.Equal(2, Collect.GetCombineScrollCollectDataByID(10).quantity);

			// the locked Mage is not offered for sale; Paladin 5 is sold
			info = Info(main, 3);
			UICamera.Click(info.sellBtn);
			Engine.Run(2);
			Assert.Equal(LocalizationText.HERO_IS_LOCKED, Popup<TooltipAtPosition>("TooltipAtPosition").lb_text.text);
			info = Info(main, 5);
			UICamera.Click(info.sellBtn);
			Engine.Run(2);
			UICamera.Click(Popup<ConfirmPopup>("ConfirmPopup").btn_accept);
			Engine.Run(3);
			Assert.Null(Collect.GetHeroCollectData(5));
			Assert.NotNull(Collect.GetHeroCollectData(3));
			Assert.Equal(49300, Service.Get<UserData>().gold);
			Assert.Empty(Engine.Exceptions);
		}

		[Fact]
		public void ExploreSummons()
		{
			Answer("SCROLL_SUMMONING", "{\"currentGold\":49000,\"scroll\":{\"type\":\"Scroll\",\"configId\":\"10\",\"quantity\":0,\"collectedId\":1,\"source\":\"SCROLL_SUMMONING\"},"
				+ "\"result\":{\"type\":\"Hero\",\"configId\":\"101\",\"quantity\":1,\"collectedId\":40,\"source\":\"SCROLL_SUMMONING\"}}");
			Answer("BUY_ITEM", "{\"currentGold\":49000,\"currentGem\":0,\"result\":[{\"type\":\"Hero\",\"configId\":\"103\",\"quantity\":1,\"collectedId\":41,\"source\":\"OPEN_PREMIUM_CHEST\"},"
				+ "{\"type\":\"Hero\",\"configId\":\"104\",\"quantity\":1,\"collectedId\":42,\"source\":\"OPEN_PREMIUM_CHEST\"}],\"shopData\":{}}");
			Provide("Config/ChestShopConfig", new TextAsset("{\"chestProducts\":{\"10000001\":{\"id\":10000001,\"type\":\"GoldChest\",\"quantity\":1,\"gold\":1000},"
				+ "\"10000005\":{\"id\":10000005,\"type\":\"VipChest\",\"quantity\":1,\"gem\":200},\"10000003\":{\"id\":10000003,\"type\":\"PremiumChest\",\"quantity\":1,\"gem\":50},"
				+ "\"10000004\":{\"id\":10000004,\"type\":\"PremiumChest\",\"quantity\":10,\"gem\":500}}}"));
			MainScreenView main = Start();
			Prefab<ChestShopPopup>("GUIPrefabs/Popup/ChestShopPopup");
			Prefab<DrawShopBoughtPopup>("GUIPrefabs/Shop/DrawShopBoughtPopup", 10);
			Prefab<ScrollSummonInfoPopup>("GUIPrefabs/Popup/ScrollSummonInfoPopup", 4);
			UICamera.Click(main.btn_item.gameObject);
			Engine.Run(3);
			var popup = Popup<HeroAndItemPopup>("HeroAndItemPopup");
			UICamera.Click(popup.GetComponentsInChildren<InventoryTabView>()[1].gameObject);
			Engine.Run(3);
			Dump("SC1");
			var cards = popup.NormalInventory.GetComponentsInChildren<NormalInventoryItemView>().Where(c => c.collectData != null).ToArray();
			output.WriteLine("tab " + popup.GetCurInventoryType() + " data " + string.Join(",", popup.NormalInventory.collectdata.Select(c => c.collectType + ":" + c.ID)) + " tabs " + popup.GetComponentsInChildren<InventoryTabView>().Length + " " + popup.GetComponentsInChildren<InventoryTabView>()[1].tab);
			output.WriteLine("all " + string.Join(",", popup.NormalInventory.GetComponentsInChildren<NormalInventoryItemView>(true).Select(c => c.gameObject.activeInHierarchy + ":" + c.gameObject.activeSelf + ":" + c.transform.parent.name + ":" + (c.collectData == null ? "null" : c.collectData.collectType.ToString()))));
			output.WriteLine("scroll cards " + string.Join(",", cards.Select(c => c.collectData.collectType + ":" + c.name.text + ":" + c.progressBar.gameObject.activeSelf)));
			UICamera.Click(cards[0].gameObject);
			Engine.Run(3);
			Dump("SC2");
			var info = Popup<ScrollSummonInfoPopup>("ScrollSummonInfoPopup");
			output.WriteLine("info " + info.lb_scrollName.text + " " + info.lb_name.text + " cost " + info.lb_cost.text);
			UICamera.Click(info.btn_summon);
			Engine.Run(3);
			Dump("SC3");
			UICamera.Click(Popup<ScrollSummonConfirmPopup>("ScrollSummonConfirmPopup").btn_yes);
			Engine.Run(5);
			Dump("SC4");
			output.WriteLine("hero40 " + Collect.GetHeroCollectData(40)?.ID + " scroll " + Collect.GetCombineScrollCollectDataByID(10)?.quantity + " gold " + Service.Get<UserData>().gold);
			var result = Popup<SummonResultPopup>("SummonResultPopup");
			output.WriteLine("result " + result.gameObject.activeInHierarchy + " " + result.nameLb.text);
			Dump("SC5");
			UICamera.Click(main.btn_chestShop.gameObject);
			Engine.Run(2);
			Dump("CH1");
			var chest = UnityEngine.Object.FindObjectOfType<ChestShopPopup>();
			output.WriteLine("chest prices " + string.Join(",", chest.revealContent.Select(r => r.priceOneView.lb_price.text)));
			UICamera.Click(chest.buyTenButtons[1].gameObject);
			Engine.Run(3);
			Dump("CH2");
			output.WriteLine("h41 " + Collect.GetHeroCollectData(41)?.ID + " h42 " + Collect.GetHeroCollectData(42)?.ID + " gem " + Service.Get<UserData>().gem);
			var bought = UnityEngine.Object.FindObjectOfType<DrawShopBoughtPopup>();
			output.WriteLine("bought " + string.Join("|", bought.itemLabels.Where(l => l.gameObject.activeSelf).Select(l => l.text)));
		}

		[Fact]
		public void ExploreEquipment()
		{
			Answer("HERO_EQUIP_ITEM", "{\"collectHeroId\":1,\"collectEquipmentId\":2,\"replacedCollectEquipmentId\":-1}");
			Answer("EQUIPMENT_ENHANCE", "{\"collectEquipmentId\":2,\"success\":true,\"enhanceLevel\":1,\"currentGold\":48500,\"newlyUnlockedSocketsCount\":0,\"equipmentConfigId\":"
				+ "{\"type\":\"Weapon\",\"quality\":\"White\",\"grade\":1,\"basicStatsList\":[{\"type\":\"atkPwValue\",\"values\":[22]}],\"bonusStatsList\":[]}}");
			Answer("INSERT_SOCKET_GEM_TO_EQUIPMENT", "{\"eci\":2,\"sgci\":1,\"si\":0}");
			Answer("EQUIPMENT_SELL", "{\"currentGold\":48600}");
			Answer("HERO_UNEQUIP_ITEM", "{\"collectHeroId\":1,\"currentGem\":500,\"currentGold\":49000}");
			MainScreenView main = Start();
			HeroInfoPopup info = Info(main, 1);
			UICamera.Click(info.GetComponentInChildren<HeroInfoEquipmentButtonView>().gameObject);
			Engine.Run(3);
			Dump("EQ1");
			var popup = Popup<EquipmentPopup>("EquipEquipmentPopup");
			var inv = popup.GetComponentInChildren<EquipmentInventoryView>();
			output.WriteLine("eq " + popup.gameObject.activeInHierarchy + " items " + string.Join(",", inv.collectdata.Select(c => c.collectID)));
			var cards = inv.GetComponentsInChildren<EquipmentInventoryItemView>();
			output.WriteLine("cards " + cards.Length + " hero views " + string.Join(",", popup.wg_hero.GetComponentsInChildren<EquipmentView>().Select(v => v.slot + ":" + v.icon.spriteName)));
			UICamera.Click(cards.First(c => c.collectData != null && c.collectData.collectID == 2).gameObject);
			Engine.Run(3);
			Dump("EQ2");
			var comparer = Popup<EquipmentComparerPopup>("EquipmentComparerPopup");
			output.WriteLine("comparer " + comparer.rightPopup.gameObject.activeInHierarchy + " " + comparer.rightPopup.nameLb.text + " left " + comparer.leftPopup.gameObject.activeInHierarchy);
			UICamera.Click(comparer.rightPopup.GetComponentsInChildren<EquipmentInfoButtonView>().First(b => b.type == EquipmentInfoButtonType.EQUIP).gameObject);
			Engine.Run(3);
			Dump("EQ3");
			var slots = popup.GetComponentsInChildren<EquipmentSlotView>(true);
			output.WriteLine("slots " + string.Join(",", slots.Select(v => v.slot + ":" + v.gameObject.activeInHierarchy)));
			UICamera.Click(slots.First(v => v.slot == EquipmentSlot.SECONDARY_WEAPON).gameObject);
			Engine.Run(5);
			Dump("EQ4");
			output.WriteLine("hero1 " + string.Join(",", Collect.GetHeroCollectData(1).equipmentIDs));
			var worn = popup.wg_hero.GetComponentsInChildren<EquipmentView>().First(v => v.slot == EquipmentSlot.PRIMARY_WEAPON);
			UICamera.Click(worn.icon.gameObject);
			Engine.Run(3);
			Dump("EQ5");
			output.WriteLine("comparer " + comparer.gameObject.activeInHierarchy + " left " + comparer.leftPopup.gameObject.activeInHierarchy + " right " + comparer.rightPopup.gameObject.activeInHierarchy);
			UICamera.Click(comparer.leftPopup.GetComponentsInChildren<EquipmentInfoButtonView>().First(b => b.type == EquipmentInfoButtonType.UNEQUIP).gameObject);
			Engine.Run(2);
			Dump("EQ6");
			UICamera.Click(Popup<ConfirmPopup>("ConfirmPopup").btn_accept);
			Engine.Run(5);
			Dump("EQ7");
			output.WriteLine("hero1 " + string.Join(",", Collect.GetHeroCollectData(1).equipmentIDs) + " gold " + Service.Get<UserData>().gold + " e1 use " + Collect.GetEquipmentCollectData(1).GetCurrentHeroUse());
			// enhance equipment 2
			var second = popup.wg_hero.GetComponentsInChildren<EquipmentView>().First(v => v.slot == EquipmentSlot.SECONDARY_WEAPON);
			UICamera.Click(second.icon.gameObject);
			Engine.Run(3);
			UICamera.Click(comparer.leftPopup.GetComponentsInChildren<EquipmentInfoButtonView>().First(b => b.type == EquipmentInfoButtonType.ENHANCE).gameObject);
			Engine.Run(3);
			Dump("EN1");
			var enhance = popup.wg_enhance.GetComponent<EquipmentEnhanceView>();
			output.WriteLine("enhance " + enhance.gameObject.activeInHierarchy + " " + enhance.lb_name.text + " gold " + enhance.enhanceGoldView.lb_gold.text);
			UICamera.Click(enhance.enhanceGoldView.btn_ok);
			Engine.Run(5);
			Dump("EN2");
			output.WriteLine("enhanced " + Collect.GetEquipmentCollectData(2).enhanceLv + " gold " + Service.Get<UserData>().gold);
			UICamera.Click(enhance.btn_close);
			Engine.Run(3);
			// socket gem into equipment 2
			UICamera.Click(second.icon.gameObject);
			Engine.Run(3);
			UICamera.Click(comparer.leftPopup.GetComponentsInChildren<EquipmentInfoButtonView>().First(b => b.type == EquipmentInfoButtonType.ADD_GEM).gameObject);
			Engine.Run(3);
			Dump("GEM1");
			var gemPopup = Popup<SocketGemEquipPopup>("SocketGemEquipPopup");
			output.WriteLine("gem popup " + gemPopup.gameObject.activeInHierarchy + " gems " + gemPopup.inventoryView.collectdata.Count);
			var gems = gemPopup.inventoryView.GetComponentsInChildren<BaseInventoryItemView>().Where(c => c.collectData != null).ToArray();
			output.WriteLine("gem cards " + gems.Length);
			UICamera.Click(gems[0].gameObject);
			Engine.Run(3);
			Dump("GEM2");
			UICamera.Click(gemPopup.btnConfirm[0]);
			Engine.Run(5);
			Dump("GEM3");
			output.WriteLine("gem in " + Collect.GetEquipmentCollectData(2).GetCurrentGemAdded(0));
			// sell armor 3
			UICamera.Click(popup.GetComponentsInChildren<EquipmentInventoryTabView>()[1].gameObject);
			Engine.Run(3);
			var sell = popup.GetComponentInChildren<InventorySellPanelView>();
			UICamera.Click(sell.btn_sell);
			Engine.Run(2);
			Dump("S1");
			var armor = inv.GetComponentsInChildren<EquipmentInventoryItemView>().First(c => c.collectData != null && c.collectData.collectID == 3);
			UICamera.Click(armor.gameObject);
			UICamera.Click(sell.btn_sell);
			Engine.Run(2);
			UICamera.Click(Popup<ConfirmPopup>("ConfirmPopup").btn_accept);
			Engine.Run(5);
			Dump("S2");
			output.WriteLine("sold " + (Collect.GetEquipmentCollectData(3) == null) + " gold " + Service.Get<UserData>().gold);
		}
	}
}
