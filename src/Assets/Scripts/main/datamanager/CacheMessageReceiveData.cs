/*
 * Buffers incoming messages and item rewards, then passes them on to the user's message list and
 * the reward manager. AddMessage appends to both buffers and delivers at once only after login has
 * completed; otherwise the data waits until Notify is called, which delivers everything buffered
 * and then empties both buffers.
 */
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.net;
using rot.net.model;

public class CacheMessageReceiveData
{

    List<Message> message = new List<Message>();
    List<ItemInfo> item = new List<ItemInfo>();

    public CacheMessageReceiveData()
    {
        Service.Set<CacheMessageReceiveData>(this);
    }

    public void AddMessage(Message message, ItemInfo[] item)
    {
        this.message.Add(message);
        // A null item array makes AddRange throw ArgumentNullException after the message has
        // already been added.
        this.item.AddRange(item);
        if(Service.Get<GameStaticData>().hasLoginCompleted)
        {
            Notify();
        }
    }

    public void Notify()
    {
        for (int i = 0; i < message.Count; i++)
        {
            if(Service.Get<UserData>().messages != null)
            {
                Service.Get<UserData>().messages.AddMessage(message[i]);
            }
        }
        for (int i = 0; i < item.Count; i++)
        {
            GiftInfo gift = Utils.ConvertItemToGift(item[i]);
            // Items are routed by comparing source with enum names. Items whose source matches
            // neither name are converted but not delivered, and they are still cleared below.
            if(item[i].source == ActionSource.HERO_MASTERY.ToString())
            {
                Service.Get<RewardReceiveManager>().ReceiveReward(gift, Reasons.HERO_MAX_LEVEL_REWARD);
            }
            if(item[i].source == ActionSource.MONTHLY_GEM_DAILY_REWARD.ToString())
            {
                Service.Get<RewardReceiveManager>().ReceiveReward(gift, Reasons.MONTHLY_GEM_DAILY_REWARD);
                Service.Get<PopupNotifyManager>().Check(Service.Get<GameStaticData>().currentScene, new EventDelegate());
            }
        }
        this.message.Clear();
        this.item.Clear();
    }
}
