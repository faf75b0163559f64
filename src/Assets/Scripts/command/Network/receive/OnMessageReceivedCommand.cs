/*
 * Turns a pushed mail message into a Message object plus its attached gift items, and stores both
 * together in the received-message cache.
 */
using LitJson2;
using drataTo.Utils.Core;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;
using System;
using rot.net;
using rot.net.model;

namespace rot.command.Network.receive
{
    public class OnMessageReceivedCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }
        public override void Execute()
        {
            GameLog.NetworkPacketLog("Message received", obj);
            // parse
            string recvTime = obj.GetUtfString("receiveTimeInSeconds");
            // Enum.Parse throws if the "state" string names no Message.State member, which stops
            // the command before anything is cached.
            Message.State state = (Message.State)Enum.Parse(typeof(Message.State), obj.GetUtfString("state"));
            string title = obj.GetUtfString("title");
            string content = obj.GetUtfString("content");
            string sender = obj.GetUtfString("sender");
            string source = obj.GetUtfString("source");

            // gifts
            ISFSArray gifts = obj.GetSFSArray("gifts");
            ItemInfo[] giftItems = new ItemInfo[gifts.Count];
            int i = 0;

            foreach (ISFSObject gift in gifts)
            {
                giftItems[i] = new ItemInfo(gift);
                // Every gift is stamped with the single message-level source string.
                giftItems[i].source = source;
                ++i;
            }

            int id = obj.GetInt("id");
            // The Message itself is mapped from the JSON of the whole packet, separately from the
            // fields read above.
            Message message = JsonMapper.ToObject<Message>(obj.ToJson());

            Service.Get<CacheMessageReceiveData>().AddMessage(message, giftItems);
        }
    }
}
