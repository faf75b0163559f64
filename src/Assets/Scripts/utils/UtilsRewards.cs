using System;
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.config;
using rot.main.datamanager;
using rot.net.model;
using rot.net.model.send;
using Sfs2X.Entities.Data;

// Utils: rewards as the server sends them (ItemInfo objects, "Kind:values" strings) turned into the gifts the reward
// popups show, the IAP results, VIP gifts and buying with gems.
public static partial class Utils
{
	public static GiftInfo ConvertItemToGift(ItemInfo item)
	{
		GiftInfo gift = new GiftInfo();
		gift.quantity = item.quantity;
		gift.configId = item.configId;
		switch (item.type)
		{
			case ItemInfo.Type.Hero: gift.type = GiftType.HERO; break;
			case ItemInfo.Type.Equipment: gift.type = GiftType.ITEM; gift.configId = LitJson2.JsonMapper.ToJson(item.GetEquipmentConfigId()); break;
			case ItemInfo.Type.RandomEquipment: gift.type = GiftType.RANDOM_EQUIPMENT; break;
			case ItemInfo.Type.Scroll: gift.type = GiftType.SCROLL; break;
			case ItemInfo.Type.SocketGem: gift.type = GiftType.SOCKET_GEM; break;
			case ItemInfo.Type.RandomCoupon: gift.type = GiftType.RANDOM_COUPON; break;
			case ItemInfo.Type.Gold: gift.type = GiftType.GOLD; break;
			case ItemInfo.Type.Gem: gift.type = GiftType.GEM; break;
			case ItemInfo.Type.Clover: gift.type = GiftType.CLOVER; break;
			case ItemInfo.Type.Gp: gift.type = GiftType.GP; break;
			case ItemInfo.Type.Cp: gift.type = GiftType.CP; break;
			case ItemInfo.Type.GuildCoin: gift.type = GiftType.GC; break;
			case ItemInfo.Type.LuckyCoin: gift.type = GiftType.LUCKY_COIN; break;
			case ItemInfo.Type.ScenarioKey: gift.type = GiftType.DUNGEON_KEY; break;
			case ItemInfo.Type.ArenaKey: gift.type = GiftType.ARENA_KEY; break;
			case ItemInfo.Type.TowerKey: gift.type = GiftType.TOWER_KEY; break;
			case ItemInfo.Type.RaidTicket: gift.type = GiftType.RAID_TICKET; break;
			default: gift.type = GiftType.UNDIFINED; break;
		}
		if (gift.type != GiftType.HERO && gift.type != GiftType.ITEM && gift.type != GiftType.SCROLL && gift.type != GiftType.RANDOM_COUPON
			&& gift.type != GiftType.SOCKET_GEM && gift.type != GiftType.RANDOM_EQUIPMENT)
		{
			gift.configId = item.quantity.ToString();
		}
		return gift;
	}

	// The items an IAP gave, as the server lists them.
	public static List<GiftInfo> GetResults(ISFSArray result)
	{
		List<GiftInfo> gifts = new List<GiftInfo>();
		for (int i = 0; result != null && i < result.Size(); i++)
		{
			gifts.Add(ConvertItemToGift(new ItemInfo(result.GetSFSObject(i))));
		}
		return gifts;
	}

	public static void DisplayIAPResults(List<GiftInfo> results, EventDelegate onClosed)
	{
		Service.Get<SignalManager>().showReceiveGiftPopupWithFollowedSignal.Dispatch(results, onClosed, UISfx.EVENT_CLAIM_REWARD);
	}

	// What runs after an IAP's results: the VIP level-up news first when the purchase raised the player's VIP level.
	public static EventDelegate GetVipCallback(int oldVipLevel, int newVipLevel, EventDelegate next)
	{
		if (newVipLevel <= oldVipLevel)
		{
			return next;
		}
		return new EventDelegate(() =>
		{
			Service.Get<SignalManager>().showWarningPopupSignal.Dispatch(string.Format(Localization.Get("VIP_LEVEL_UP"), newVipLevel));
			if (next != null)
			{
				next.Execute();
			}
		});
	}

	// The payload of a purchase names where it was bought ("<source>|…").
	public static IapActionSource GetSourceFormPayload(string payload)
	{
		if (!string.IsNullOrEmpty(payload))
		{
			string[] parts = payload.Split('|', ':', ';');
			for (int i = 0; i < parts.Length; i++)
			{
				IapActionSource source;
				if (Enum.TryParse(parts[i].Trim(), true, out source))
				{
					return source;
				}
			}
		}
		return IapActionSource.Unknow;
	}

	// How many times the player bought this event package (its product, in every event's purchases); the sku must
	// stand in the premium shop config.
	public static int GetEventPackageBuyCount(string sku)
	{
		int productId = Service.Get<ConfigManager>().GetPremiumShopConfig().GetPremiumProductInfoBySku(sku).id;
		rot.net.EventData eventData = Service.Get<UserData>().eventData;
		int count = 0;
		if (eventData != null && eventData.eventPackageData != null && eventData.eventPackageData.eventPackageByEvents != null)
		{
			foreach (rot.net.EventPackageByEvent byEvent in eventData.eventPackageData.eventPackageByEvents)
			{
				rot.net.EventPackagePurchasedProduct product = byEvent.purchasedProducts != null ? byEvent.GetEventPackagePurchasedProduct(productId) : null;
				count += product != null ? product.purchaseCount : 0;
			}
		}
		return count;
	}

	// Reward strings "Gold:n", "Gem:n", "Clover:n", "Hero:collectId:configId", "Equipment:collectId:configId",
	// "Scroll:count:scrollId" (the scroll's new total counts from what the player holds), "RandomCoupon:collectId[:configId[:quantity]]".
	public static void GetRewardFromString(string[] result, ref List<HeroCollectData> heroes, ref List<EquipmentCollectData> equipments,
		ref List<CombineScrollCollectData> scrolls, ref List<RandomCouponGift> coupons, ref int gold, ref int gem, ref int clover)
	{
		UserCollectData collect = Service.Get<UserCollectData>();
		for (int i = 0; result != null && i < result.Length; i++)
		{
			string[] data = result[i].Split(':');
			switch (data[0])
			{
				case "Gold": gold += int.Parse(data[1]); break;
				case "Gem": gem += int.Parse(data[1]); break;
				case "Clover": clover += int.Parse(data[1]); break;
				case "Hero":
				{
					HeroCollectData hero = new HeroCollectData();
					hero.NewData(int.Parse(data[2]), 0, int.Parse(data[1]));
					hero.equipmentIDs = new int[] { -1, -1, -1, -1, -1, -1 };
					heroes.Add(hero);
					break;
				}
				case "Equipment":
				{
					EquipmentCollectData equipment = new EquipmentCollectData();
					equipment.collectID = int.Parse(data[1]);
					equipment.SetCustomConfigId(int.Parse(data[2]));
					equipments.Add(equipment);
					break;
				}
				case "Scroll":
				{
					int id = int.Parse(data[2]);
					CombineScrollCollectData held = collect.GetCombineScrollCollectData(id);
					CombineScrollCollectData scroll = new CombineScrollCollectData(id, id);
					scroll.quantity = (held != null ? held.quantity : 0) + int.Parse(data[1]);
					scrolls.Add(scroll);
					break;
				}
				case "RandomCoupon":
				{
					RandomCouponGift coupon = new RandomCouponGift();
					coupon.id = int.Parse(data[1]);
					coupon.configId = data.Length > 2 ? int.Parse(data[2]) : coupon.id;
					coupon.quantity = data.Length > 3 ? int.Parse(data[3]) : 1;
					coupons.Add(coupon);
					break;
				}
			}
		}
	}

	public static ItemInfo[] GetSecondVipDailyRewards(int vipLevel)
	{
		VipDailyReward[] rewards = Service.Get<ConfigManager>().GetSecondVipConfig().GetVipDailyRewardsByLv(vipLevel);
		ItemInfo[] items = new ItemInfo[rewards != null ? rewards.Length : 0];
		for (int i = 0; i < items.Length; i++)
		{
			items[i] = NewItemInfo(rewards[i].type, rewards[i].configId, rewards[i].quantity);
		}
		return items;
	}

	public static ItemInfo[] GetSecondVipPromotionRewards(int vipLevel)
	{
		VipPromotionReward[] rewards = Service.Get<ConfigManager>().GetSecondVipConfig().GetVipPromotionRewardsByLv(vipLevel);
		ItemInfo[] items = new ItemInfo[rewards != null ? rewards.Length : 0];
		for (int i = 0; i < items.Length; i++)
		{
			items[i] = NewItemInfo(rewards[i].type, rewards[i].configId, rewards[i].amount);
		}
		return items;
	}

	private static ItemInfo NewItemInfo(string type, int configId, int quantity)
	{
		ItemInfo item = new ItemInfo();
		ItemInfo.Type parsed;
		item.type = Enum.TryParse(type, true, out parsed) ? parsed : ItemInfo.Type.Undefined;
		item.configId = configId.ToString();
		item.quantity = quantity;
		return item;
	}

	// Buys for gems when the player holds enough of them, else tells that the gems do not reach.
	public static void BuyItemByGem(int gemPrice, EventDelegate onBuy)
	{
		SignalManager signals = Service.Get<SignalManager>();
		if (Service.Get<UserData>().gem < gemPrice)
		{
			signals.showWarningPopupSignal.Dispatch(LocalizationText.NOT_ENOUGH_GEM);
			return;
		}
		if (onBuy != null)
		{
			onBuy.Execute();
		}
	}
}
