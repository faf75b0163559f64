/*
 * Renders one inbox message and turns its click into a read request. OnShow stores the
 * MessageItemData, then fills the title, content and expiry timer, and picks the icon, background
 * and content text by gift type. A click goes through CheckDataAndClick. For clover gifts it first
 * dispatches a limit check that holds confirm and cancel delegates; otherwise it dispatches
 * clickSignal with the message id right away. The query helpers return defaults until data has
 * been shown.
 */
using UnityEngine;
using System;
using strange.extensions.signal.impl;
using rot.net.model;
using rot.config;
using drataTo.Utils;
using drataTo.Utils.Core;
using rot.utils;
using rot.main.datamanager;

namespace rot.main.view
{
	public class MessageItemView : WrapContentItemView
	{
		public UISprite icon;
		public UISprite unitIcon;
		public UISprite unitBg;
		public UILabel title;
		public UILabel content;
		public UILabel timer;
		public UISprite border;
		MessageItemData messData;
		/// <summary>
		/// Carries the message id; subscribed by the mediator, which starts the read flow.
		/// </summary>
		internal Signal<int> clickSignal = new Signal<int>();

		protected override void OnShow(WrapContentData data)
		{
			base.OnShow(data);
			NGUITools.SetActive(gameObject, true);
			SetValues(data);
		}

		public void Hide()
		{
			NGUITools.SetActive(gameObject, false);
		}

		void SetValues(WrapContentData item)
		{
			messData = item as MessageItemData;
			TimeSpan remainTime = GetRemainingTime();
			// The localized title is used as a format string with the sender filling {0}.
			title.text = string.Format(Localization.Get(messData.title), messData.sender);
			// This is only a fallback: every gift type handled below overwrites the content.
			content.text = messData.content;
			// Shows only the largest non-zero unit, truncated. For example, 2 days 5 hours shows 2
			// days and 3 hours 40 minutes shows 3 hours. Anything under a minute, including an
			// already expired message (negative components), shows 1 minute.
			timer.text = remainTime.Days > 0 ? remainTime.Days + LocalizationText.DAY : 
						 remainTime.Hours > 0 ? remainTime.Hours + LocalizationText.HOURS :
						 remainTime.Minutes > 0 ? remainTime.Minutes + LocalizationText.MINUTES : 1 + LocalizationText.MINUTES;
			if (border)
			{
				// Reset on every show because the Scroll case below blanks the border and item
				// views are reused.
				border.spriteName = "gift-border";
			}
			string quantityAndGift;
			// Count-based types show a fixed icon, an empty background and the formatted quantity.
			// Hero, Equipment, SocketGem and RandomCoupon instead look up configs, take their icon
			// and background from a grade and show a name or explanation.
			switch (messData.gift.type)
			{
			case ItemInfo.Type.Clover:
				unitIcon.spriteName = Utils.GetCloverIcon(unitIcon);
				Utils.SetSpriteName(unitBg, "empty");
				quantityAndGift = Utils.NumberFormat(messData.gift.quantity);
				content.text = string.Format(LocalizationText.MESSAGE_CLOVER, quantityAndGift);
				break;
			case ItemInfo.Type.Gem:
				unitIcon.spriteName = Utils.GetGemPackIcon(unitIcon);
				Utils.SetSpriteName(unitBg, "empty");
				quantityAndGift = Utils.NumberFormat(messData.gift.quantity);
				content.text = string.Format(LocalizationText.MESSAGE_GEM, quantityAndGift);
				break;
			case ItemInfo.Type.Gold:
				unitIcon.spriteName = Utils.GetGoldPackIcon(unitIcon);
				Utils.SetSpriteName(unitBg, "empty");
				quantityAndGift = Utils.NumberFormat(messData.gift.quantity);
				content.text = string.Format(LocalizationText.MESSAGE_GOLD, quantityAndGift);
				break;
			case ItemInfo.Type.Gp:
				unitIcon.spriteName = Utils.GetGPIcon(unitIcon);
				Utils.SetSpriteName(unitBg, "empty");
				quantityAndGift = Utils.NumberFormat(messData.gift.quantity);
				content.text = string.Format(LocalizationText.MESSAGE_GP, quantityAndGift);
				break;
			case ItemInfo.Type.Hero:
				HeroConfig heroConfig = Service.Get<ConfigManager>().GetHeroConfig();
				// The hero is found by the gift's config id, and its grade drives both the coupon
				// icon and the background.
				HeroAdvanceStats heroStat = heroConfig.FindHeroAdvanceStats(messData.gift.GetConfigId());
				unitIcon.spriteName = Utils.GetHeroCouponIcon(heroStat.grade, unitIcon);
				unitBg.spriteName = Utils.GetCouponBg(heroStat.grade, unitBg);
				content.text = string.Format(LocalizationText.MESSAGE_HERO, Utils.GetHeroFullName(heroStat));
				break;
			case ItemInfo.Type.Equipment:
				EquipmentConfig equipmentConfig = Service.Get<ConfigManager>().GetIEquipmentConfig();
				EquipmentData data = messData.gift.GetEquipmentData();
				unitIcon.spriteName = Utils.GetItemCouponIcon(data.GetGrade(), unitIcon);
				unitBg.spriteName = Utils.GetCouponBg(data.GetGrade(), unitBg);
				content.text = string.Format(LocalizationText.MESSAGE_ITEM, Utils.GetEquipmentName(data.GetConfigId()));
				break;
			case ItemInfo.Type.SocketGem:
				// A temporary GemData is built from the config id only to read its stats.
				GemStats stats = new GemData(messData.gift.GetConfigId(), 0).stats;
				unitIcon.spriteName = Utils.GetItemCouponIcon(stats.grade, unitIcon);
				unitBg.spriteName = Utils.GetCouponBg(stats.grade, unitBg);
				content.text = string.Format(LocalizationText.MESSAGE_SOCKET_GEM, Utils.GetSocketGemName(stats));
				break;
			case ItemInfo.Type.RaidTicket:
				unitIcon.spriteName = Utils.GetRaidTicketIcon(unitIcon);
				Utils.SetSpriteName(unitBg, "empty");
				quantityAndGift = Utils.NumberFormat(messData.gift.quantity);
				content.text = string.Format(LocalizationText.MESSAGE_RAIDTICKETS, quantityAndGift);
				break;
			case ItemInfo.Type.RandomCoupon:
				RandomCouponConfig couponConfig = Service.Get<ConfigManager>().GetRandomCouponConfig();
				CouponInfo info = couponConfig.GetCouponInfoById(messData.gift.GetConfigId());
				unitIcon.spriteName = Utils.GetCouponIcon(info, unitIcon);
				// The background grade comes from the coupon's MaxStar.
				unitBg.spriteName = Utils.GetCouponBg(info.MaxStar(), unitBg);
				content.text = Localization.Get(info.explain);
				break;
			case ItemInfo.Type.ScenarioKey:
				unitIcon.spriteName = Utils.GetDungeonKeyIcon(unitIcon);
				Utils.SetSpriteName(unitBg, "empty");
				quantityAndGift = Utils.NumberFormat(messData.gift.quantity);
				content.text = string.Format(LocalizationText.MESSAGE_SCENARIOKEY, quantityAndGift);
				break;
			case ItemInfo.Type.ArenaKey:
				unitIcon.spriteName = Utils.GetArenaKeyIcon(unitIcon);
				Utils.SetSpriteName(unitBg, "empty");
				quantityAndGift = Utils.NumberFormat(messData.gift.quantity);
				content.text = string.Format(LocalizationText.MESSAGE_ARENAKEY, quantityAndGift);
				break;
			case ItemInfo.Type.TowerKey:
				unitIcon.spriteName = Utils.GetTowerKeyIcon(unitIcon);
				Utils.SetSpriteName(unitBg, "empty");
				quantityAndGift = Utils.NumberFormat(messData.gift.quantity);
				content.text = string.Format(LocalizationText.MESSAGE_TOWERKEY, quantityAndGift);
				break;
			case ItemInfo.Type.Cp:
				unitIcon.spriteName = Utils.GetCPIcon(unitIcon);
				Utils.SetSpriteName(unitBg, "empty");
				quantityAndGift = Utils.NumberFormat(messData.gift.quantity);
				content.text = string.Format(LocalizationText.MESSAGE_CP, quantityAndGift);
				break;
			case ItemInfo.Type.Scroll:
				if (border)
				{
					Utils.SetSpriteName(border, "empty");
				}
				unitIcon.spriteName = Utils.GetScrollIcon(messData.gift.GetConfigId(), unitIcon);
				Utils.SetSpriteName(unitBg, "empty");
				quantityAndGift = Utils.NumberFormat(messData.gift.quantity);
				// The scroll message formats both the quantity and the scroll's full name.
				content.text = string.Format(LocalizationText.MESSAGE_SCROLL, quantityAndGift, Utils.GetScrollFullName(messData.gift.GetConfigId()));
				break;
			case ItemInfo.Type.LuckyCoin:
				unitIcon.spriteName = Utils.GetLuckyCoinIcon(unitIcon);
				Utils.SetSpriteName(unitBg, "empty");
				quantityAndGift = Utils.NumberFormat(messData.gift.quantity);
				content.text = string.Format(LocalizationText.MESSAGE_LUCKYCOIN, quantityAndGift);
				break;
			}
		}

		TimeSpan GetRemainingTime()
		{
			// Expiry is the Unix epoch plus the receive time in seconds plus the configured
			// lifetime in days. For example, receipt at 1,000,000 s with a 7-day lifetime expires
			// at 1,604,800 s. The result is negative once that moment has passed.
			DateTime start = new DateTime(1970, 1, 1, 0, 0, 0); 
			start = start.AddSeconds(messData.receiveTimeInSeconds);
			start = start.AddDays(Service.Get<ConfigManager>().GetConstantConfig().messageTimeToLiveInDays);
			TimeSpan remainTime = start - RotTime.GetCurrentTime();
			return remainTime;
		}

		internal void OnClick()
		{
			CheckDataAndClick(true);
		}
		public void CheckDataAndClick(bool check)
		{
			// Cancel does nothing; only confirm sends the read request.
			EventDelegate cancel = new EventDelegate();
			EventDelegate confirm = new EventDelegate(() => 
			{
				clickSignal.Dispatch(messData.id);
			});
			// Passing false skips the clover limit check and sends the read request at once.
			if (GetItemType() == ItemInfo.Type.Clover && check)
			{
				Service.Get<SignalManager>().checkCloverReachLimitSignal.Dispatch(new CheckCLoverReachLimitParameter(GetQuantity(), confirm, cancel));
			}
			else
			{
				confirm.Execute();
			}
		}
			
		internal bool IsSameTab(MessageTabType tabType)
		{
			// False until data has been shown, so an empty item matches no tab.
			return (messData == null) ? false : (messData.tabType == tabType);
		}
		public rot.net.model.ItemInfo.Type GetItemType()
		{
			// Undefined when no data is set, which also keeps CheckDataAndClick off the clover
			// path.
			return (messData == null) ? rot.net.model.ItemInfo.Type.Undefined : messData.gift.type;
		}
		public int GetQuantity()
		{
			return (messData == null) ? 0 : messData.gift.quantity;
		}
	}
}
