/*
 * Claims a read mail message. It parses the server's gold, gem, gp, clover, scenario key and raid
 * ticket totals, plus the gift list. It removes the message cached for the read request and hands
 * the first gift to the inventory with a sound and popup chosen by its type. It then sets each
 * currency to the server's total.
 */
using drataTo.Utils.Core;
using drataTo.Utils.Core.Context;
using Sfs2X.Entities.Data;
using rot.main.signals;
using rot.net.model;
using rot.config;
using rot.net;
using LitJson2;
using rot.main.datamanager;
using rot.main;
using rot.utils;
using rot.net.model.receive;

namespace rot.command.Network.receive
{
    public class OnReadMessageCommand : strange.extensions.command.impl.Command
    {
		[Inject]
		public ISFSObject obj { get; set; }
		[Inject]
		public CacheServerRequestData cacheServerRequest { get; set; }
		[Inject]
		public OnRemoveMessageSignal removeSignal { get; set; }
		[Inject]
		public AddItemToInventorySignal addToInventorySignal { get; set; }

        public OnReadMessageCommand()
        {
        }

        public override void Execute()
        {
			long gold = obj.GetLong("gold");
			int gem = obj.GetInt("gem");
			int gp = obj.GetInt("gp");
			int clover = obj.GetInt("clover");
			KeyData scenarioKey = JsonMapper.ToObject<KeyData>(ISFSObjectSerializer.ToJson(obj.GetSFSObject ("scenarioKey")));
			int raidTicket = obj.GetInt("raidTicket");
            ISFSArray giftList = obj.GetSFSArray("giftResult");
            // The array is sized from the SFS array and filled in order by the loop index, so
            // giftResult[i] is the i-th gift.
            ItemInfo[] giftResult = new ItemInfo[giftList.Count];
			int i = 0;
            foreach (ISFSObject fx in giftList)
            {
				giftResult[i] = new ItemInfo(fx);
				i++;
            }

            GameLog.NetworkPacketLog(CmdId.READ_MESSAGE.ToString(), obj);

            // change the message data on cache
			Service.Get<UserData>().messages.RemoveMessage(cacheServerRequest.GetReadMessageRequest());
			// the gift first: the server's totals below already hold it
			ReceiveGift(giftResult[0]);
			Service.Get<SignalManager>().userSyncGoldSignal.Dispatch(new UserSyncGoldParameter(0, (int)gold, Reasons.GIFT));
			Service.Get<SignalManager>().userSyncGemSignal.Dispatch(new UserSyncGemParameter(0, gem, Reasons.GIFT));
			Service.Get<UserData>().SetDungeonKey (scenarioKey);
			Service.Get<UserData>().SetGP(gp);
			Service.Get<UserData>().SetClover(clover);
			Service.Get<UserData>().SetRaidTicket(raidTicket);
        }

		/// <summary>
		/// Adds the gift to the inventory, then picks a sound and popup. Heroes open the combine
		/// result popup by config id, equipment opens the item receive popup by equipment config
		/// id, and anything else only plays the claim sound. removeSignal then fires with the gift.
		/// </summary>
		void ReceiveGift(ItemInfo gift)
		{
			addToInventorySignal.Dispatch(new rot.main.signals.AddItemToInventoryParameters(gift));
			switch (gift.type) {
			case ItemInfo.Type.Hero:
				SoundManager.Get ().PlaySfx (UISfx.SUCCESSFULLY_DRAW);
				Service.Get<SignalManager>().showCombineResultPopupSignal.Dispatch(gift.GetConfigId(), new EventDelegate());
				break;
			case ItemInfo.Type.Equipment:
				SoundManager.Get ().PlaySfx (UISfx.SUCCESSFULLY_DRAW);
				Service.Get<SignalManager>().showItemReceivePopupSignal.Dispatch(gift.GetEquipmentConfigId(), new EventDelegate());
				break;
			default:
                SoundManager.Get().PlaySfx(UISfx.EVENT_CLAIM_REWARD);
				break;
			}

			removeSignal.Dispatch (gift);
		}
    }
}
