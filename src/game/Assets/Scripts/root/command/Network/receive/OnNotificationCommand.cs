/*
 * Handles a server notification packet by turning it into a public chat message and, depending on
 * its action source, a notification popup. Execute logs the raw packet and runs ExtractValues
 * inside a try/catch. ExtractValues reads the packet fields, parses the action source and chooses
 * a message builder. ServerNotify handles the maintenance, shutdown and restart countdowns, and
 * GotRareItem, helped by GetSource, handles item acquisitions. The builders fill one
 * PublicMessageObject, which is passed by ref. ExtractValues then decides from its preview type
 * and message which of NotifyItem, AddPublicMessageData and NotifyServer receive it.
 */
using System;
using Sfs2X.Entities.Data;
using rot.net.model;
using rot.main.datamanager;
using rot.main.signals;
using drataTo.Utils.Core;
using UnityEngine;
using rot.net;
using LitJson2;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnNotificationCommand : Command
    {
        /// <summary>
        /// Holds the received packet, set by the command framework before Execute runs; the code
        /// here only reads it.
        /// </summary>
        [Inject]
        public ISFSObject obj { get; set; }

        public override void Execute ()
        {
            GameLog.NetworkPacketLog ("notification", obj);
            // Any exception in ExtractValues is caught here and only its Message is logged, so the
            // rest of the handling is skipped for that packet. This includes Enum.Parse on an
            // unknown or null action source name.
            try {
                ExtractValues ();
            } catch (Exception ex) {
                GameLog.LogError (ex.Message);
            }
        }

        void ExtractValues ()
        {
            long triggerTimeInSeconds = obj.GetLong ("triggerTimeInSeconds");
            string actionSource = obj.GetUtfString ("actionSource");
            string owner = obj.GetUtfString ("owner");

            long longContent = -1;
            string stringContent = null;
            ItemInfo itemInfoContent = null;

            int cookie = obj.GetInt ("cookie");
            longContent = obj.GetLong ("longContent");
            stringContent = obj.GetUtfString ("stringContent");
			// The item content is optional. When present it goes through JSON into an ItemInfo.
			// When absent it stays null, and GotRareItem then leaves the message empty.
			ISFSObject itemInfoContentSFSObject = obj.GetSFSObject ("itemInfoContent");
			if (itemInfoContentSFSObject != null) {
				itemInfoContent = JsonMapper.ToObject<ItemInfo>(ISFSObjectSerializer.ToJson(itemInfoContentSFSObject));
			}

			// Enum.Parse matches the exact enum name and throws for any name ActionSource does not
			// define.
			ActionSource source = (ActionSource)Enum.Parse (typeof(ActionSource), actionSource);

			DLog.Log ("trigger time " + triggerTimeInSeconds);
			DLog.Log ("action source " + actionSource);
			DLog.Log ("owner " + owner);
			DLog.Log ("cookie " + cookie);
			DLog.Log ("long content " + longContent);
			DLog.Log ("item info content " + (itemInfoContent == null ? "null" : JsonMapper.ToJson(itemInfoContent)));
			DLog.Log ("string content " + (stringContent == null ? "null" : stringContent));

            // Preview starts as DISABLE and only GotRareItem switches it to ENABLE. The message is
            // aimed at the current room of the NORMAL chat group.
            PublicMessageObject publicMessageObject = new PublicMessageObject();
            publicMessageObject.publicMessagePreviewType = PublicMessagePreviewType.DISABLE;
			publicMessageObject.roomName = Service.Get<ChatDataManager>().currentRoom [ChatGroupType.NORMAL];

			// Sources not listed in either switch leave the message empty, so nothing is posted or
			// notified for them.
			switch (source) {
			case ActionSource.MAINTENANCE:
			case ActionSource.SHUTDOWN:
			case ActionSource.RESTART:
				ServerNotify (source, longContent, ref publicMessageObject);
				break;
			case ActionSource.USER_DEFINED:
				// The free text from stringContent is wrapped in a colour template; string.Format
				// turns a null argument into empty text.
				publicMessageObject.message = string.Format (LocalizationText.NOTIFY_USER_DEFNIED_COLOR, stringContent);
				break;
			case ActionSource.OPEN_GOLD_CHEST:
            case ActionSource.OPEN_PREMIUM_CHEST:
            case ActionSource.OPEN_VIP_CHEST:
			case ActionSource.BUY_ITEM_SECRET_SHOP:
			case ActionSource.BUY_ITEM_ARENA_SHOP:
			case ActionSource.BUY_ITEM_CRUSADE_SHOP:
			case ActionSource.TOWER_ACQUIRE_HERO:
			case ActionSource.READ_MESSAGE_RANDOM_COUPON:
			case ActionSource.PREMIUM_HERO_TICKETS_PACK:
			case ActionSource.NORMAL_HERO_TICKETS_PACK:
			case ActionSource.PREMIUM_HERO_TICKET:
			case ActionSource.NORMAL_HERO_TICKET:
			case ActionSource.PREMIUM_EQUIPMENT_TICKETS_PACK:
			case ActionSource.PREMIUM_EQUIPMENT_TICKET:
			case ActionSource.NORMAL_EQUIPMENT_TICKET:
			case ActionSource.HERO_RANK_UP:
			case ActionSource.EQUIPMENT_RANK_UP:
			case ActionSource.SCENARIO_BATTLE_END:
			case ActionSource.COMBINE_HERO:
				GotRareItem (source, owner, cookie, itemInfoContent, ref publicMessageObject);
				break;
            }

			// The item popup needs both an enabled preview and a non-empty message. A rare-item
			// packet without item content sets neither, so it never gets here.
			if (publicMessageObject.publicMessagePreviewType != PublicMessagePreviewType.DISABLE  
				&& !String.IsNullOrEmpty (publicMessageObject.message)) {
				Service.Get<NotificationSystemManager> ().NotifyItem (publicMessageObject);
			}

			// Any non-empty message is posted to NORMAL chat, whether or not a popup was shown.
			if (!String.IsNullOrEmpty (publicMessageObject.message)) {
				Service.Get<ChatDataManager> ().AddPublicMessageData (ChatGroupType.NORMAL, publicMessageObject);
			}

			// Server-wide sources call NotifyServer even when the message is empty, for example
			// when a countdown's target time has already passed.
			switch (source) {
			case ActionSource.MAINTENANCE:
			case ActionSource.SHUTDOWN:
			case ActionSource.RESTART:
            case ActionSource.USER_DEFINED:
				Service.Get<NotificationSystemManager> ().NotifyServer (publicMessageObject);
                break;
            }
        }

		/// <summary>
		/// The time argument counts seconds from Utils.epoch. It is compared with the current time,
		/// and only a target in the future sets a message. For example, a target 3600 seconds ahead
		/// gives diffSeconds 3600, which is passed to LongTimeToString. Casting to int drops
		/// fractions, so a target 0.9 seconds ahead gives 0 and no message.
		/// </summary>
		void ServerNotify (ActionSource source, long time, ref PublicMessageObject publicMessageObject)
		{
			DateTime now = RotTime.GetCurrentTimeWithTimeZone();
			DateTime notifyTime = Utils.epoch.AddSeconds (time);
			var diffTime = notifyTime.Subtract (now);
			var diffSeconds = (int)diffTime.TotalSeconds;
			if (diffSeconds > 0) {
				// Any source other than MAINTENANCE or SHUTDOWN gets the restart template; only
				// the three server sources call this method.
				string message = source == ActionSource.MAINTENANCE ? LocalizationText.NOTIFY_SERVER_MAINTENANCE :
					source == ActionSource.SHUTDOWN ? LocalizationText.NOTIFY_SERVER_SHUTDOWN : LocalizationText.NOTIFY_SERVER_RESTART;
				var diffTimeStr = Utils.LongTimeToString (diffSeconds, 2, 0, false);
				var formattedText = string.Format (message, diffTimeStr);
				publicMessageObject.message = string.Format (LocalizationText.NOTIFY_SERVER_COLOR, formattedText);
			}
		}

		/// <summary>
		/// Does nothing when itemInfoContent is null. Otherwise it enables the preview and builds a
		/// link of the form [url=TYPE:id]rarity name[/url] inside the rare-item template. Item
		/// types other than Hero and Equipment leave the type, rarity and name empty, which gives
		/// [url=:id][/url].
		/// </summary>
		void GotRareItem (ActionSource source, string owner, int cookie, ItemInfo itemInfoContent, ref PublicMessageObject publicMessageObject)
		{
			if (itemInfoContent != null) {
				string ownerName = owner;
				string itemType = string.Empty;
				string itemRarity = string.Empty;
				string itemName = string.Empty;
				ConfigManager configManager = Service.Get<ConfigManager> ();

				publicMessageObject.publicMessagePreviewType = PublicMessagePreviewType.ENABLE;

				switch (itemInfoContent.type) {
				case ItemInfo.Type.Hero:
					HeroAdvanceStats heroAdvanceStats = configManager.GetHeroConfig ().FindHeroAdvanceStats (itemInfoContent.GetConfigId ());
					// The rarity text is the grade followed by the icon_star token, so grade 5
					// gives "5icon_star ".
					itemRarity = heroAdvanceStats.grade + "icon_star ";
					itemName = Utils.GetHeroFullName (heroAdvanceStats);
					itemType = "HERO";
					break;
				case ItemInfo.Type.Equipment:
					EquipmentData equipmentData = itemInfoContent.GetEquipmentData ();
					itemRarity = equipmentData.GetGrade () + "icon_star ";
					itemName = Utils.GetEquipmentName (equipmentData.GetConfigId ());
					itemType = "ITEM";
					break;
				}

				string formatUrl = "[url={0}:{1}]{2}[/url]";
				// Square brackets in the config id would clash with the url tag, so they become
				// angle brackets: "a[1]" turns into "a<1>".
				string itemId = itemInfoContent.configId.Replace ("[", "<").Replace ("]", ">");
				string itemUrl = string.Format (formatUrl, itemType, itemId, (itemRarity + itemName));

				string itemReceivedBySourceStr = GetSource (source, cookie);
				publicMessageObject.message = string.Format (LocalizationText.NOTIFY_GOT_RARE_ITEM, ownerName, itemUrl, itemReceivedBySourceStr);
			}
		}

		/// <summary>
		/// Builds the "received from" text. For coupons the cookie is a coupon id, and "Star" in
		/// the localized text becomes the icon_star token. For scenario battles the cookie is a
		/// dungeon id. Tower uses the fixed text "Tower". Every other source looks up the key
		/// "NOTIFY_SOURCE_" plus the enum name, for example NOTIFY_SOURCE_COMBINE_HERO.
		/// </summary>
		string GetSource (ActionSource source, int cookie)
		{
			var result = string.Empty;
			switch (source) {
				case ActionSource.READ_MESSAGE_RANDOM_COUPON:
					var couponInfo = Service.Get<ConfigManager> ().GetRandomCouponConfig ().GetCouponInfoById (cookie);
					result = Localization.Get (couponInfo.explain).Replace ("Star", "icon_star");
					break;
				case ActionSource.SCENARIO_BATTLE_END:
					var dungeonInfo = Service.Get<ConfigManager> ().GetDungeonConfig ().GetDungeon (cookie);
					result = Localization.Get (dungeonInfo.name);
					break;
				case ActionSource.TOWER_ACQUIRE_HERO:
					result = "Tower";
					break;
				default:
					result = Localization.Get ("NOTIFY_SOURCE_" + source);
					break;
			}
			return result;
		}
    }
}
