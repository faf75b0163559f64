/*
 * Handles a successful Two of a Kind card flip. The flipped card and any matched cards are turned
 * from SFS objects into MapItem through a JSON round trip, and the rewards become ItemInfo. Local
 * event data then loses one flip chance, and every card is written into the event map. Input is
 * blocked, and a success signal carries the flipped card and a callback. The listener later calls
 * that callback, which shows the reward popup.
 */
namespace Assets.Scripts.command.Network.receive
{
    using System.Collections.Generic;
    using LitJson2;
    using global::drataTo.Utils.Core;
    using rot.main.signals;
    using rot.main.view;
    using rot.net;
    using rot.net.model;
    using Sfs2X.Entities.Data;
    using rot.main.datamanager;

    public class OnTwoOfAKindFlipCardCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public OnTOAKFlipCardSuccessSignal onTOAKFlipCardSuccessSignal { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog("[raw] TwoOfAKindFlipCard", obj);

            // MapItem is not built from SFS data directly, so the object goes through JSON first.
            var flippedCard = JsonMapper.ToObject<MapItem>(ISFSObjectSerializer.ToJson(obj.GetSFSObject("flippedCard")));

            var matchedCardsSFSArray = obj.GetSFSArray("matchedCards");
            var matchedCards = new MapItem[matchedCardsSFSArray.Count];
            for (int i = 0; i < matchedCardsSFSArray.Count; i++)
            {
                // The cards are written in the order the server sends them.
                matchedCards[i] = JsonMapper.ToObject<MapItem>(ISFSObjectSerializer.ToJson(matchedCardsSFSArray.GetSFSObject(i)));
            }

            var rewardsSFSArray = obj.GetSFSArray("rewards");
            var rewards = new ItemInfo[rewardsSFSArray.Count];
            for (int i = 0; i < rewardsSFSArray.Count; i++)
            {
                rewards[i] = new ItemInfo(rewardsSFSArray.GetSFSObject(i));
            }

            GameLog.Log("flipped card", flippedCard);
            GameLog.Log("matched cards", matchedCards);
            GameLog.Log("rewards", rewards);

            TwoOfAKindData data = Service.Get<UserData>().eventData.twoOfAKindData;

            // One chance is taken per flip reply, whatever the server reports about remaining
            // chances.
            data.flipChance--;
            data.map.SetItem(flippedCard);
            for (int i = 0; i < matchedCards.Length; i++)
            {
                // Matched cards are written after the flipped card, so if the same cell appears in
                // both, the matched version is the one kept.
                data.map.SetItem(matchedCards[i]);
            }

            // The block is raised before the success signal, so taps are ignored while the flip
            // plays out.
            Service.Get<SignalManager>().showBlockInputPopupSignal.Dispatch(new EventDelegate());

            // The reward callback is built now but only runs when the signal's listener calls it.
            EventDelegate callback = ReceiveReward(rewards);
            onTOAKFlipCardSuccessSignal.Dispatch(new OnTOAKFlipCardSuccessParameters(flippedCard, callback));
        }

        /// <summary>
        /// Turns the rewards into non-stackable gifts, so each reward shows as its own entry. The
        /// returned delegate plays the reward sound only when there is at least one gift, but it
        /// shows the collect popup, with the sent-to-mail text, even when the list is empty.
        /// </summary>
        private EventDelegate ReceiveReward(ItemInfo[] rewards)
        {
            List<GiftInfo> gifts = new List<GiftInfo>();
            for (int i = 0; i < rewards.Length; i++)
            {
                GiftInfo gift = Utils.ConvertItemToGift(rewards[i]);
                gift.stackable = false;
                gifts.Add(gift);
            }

            return new EventDelegate(() =>
                {
                    if (gifts.Count > 0)
                    {
                        SoundManager.Get().PlaySfx(UISfx.SFX_TOAK_REWARD, false, false);
                    }
                    var param = new CollectGiftParameter(gifts, LocalizationText.TOAK_CLAIM_REWARD_TITLE, LocalizationText.TOAK_REWARD_SENT_TO_MAIL, null, false);
                    Service.Get<SignalManager>().showCollectGiftPopupSignal.Dispatch(param);
                });
        }
    }
}
