/*
 * Keeps a rolling history of chat messages per group, along with the current room per group and a
 * room list. The constructor sets up only NORMAL and GUILD, so any other group type makes the
 * indexers throw KeyNotFoundException.
 */
using System;
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.net.model;
using rot.net;

public class ChatDataManager
{
    const int HISTORY = 50;

    public Dictionary<ChatGroupType, String> currentRoom = new Dictionary<ChatGroupType, String>();

    public List<ChatRoom> roomList = new List<ChatRoom>();

    Dictionary<ChatGroupType, List<PublicMessageObject>> chatData = new Dictionary<ChatGroupType, List<PublicMessageObject>>();


    public ChatDataManager()
    {
        Service.Set<ChatDataManager>(this);
        currentRoom.Add(ChatGroupType.NORMAL, null);
        currentRoom.Add(ChatGroupType.GUILD, null);
        chatData.Add(ChatGroupType.GUILD, new List<PublicMessageObject>());
        chatData.Add(ChatGroupType.NORMAL, new List<PublicMessageObject>());
    }

    /// <summary>
    /// Empties only the message histories; currentRoom and roomList keep their contents.
    /// </summary>
    public void Reset()
    {
        foreach (KeyValuePair<ChatGroupType, List<PublicMessageObject>> pair in chatData)
        {
            pair.Value.Clear();
        }
    }

    public void AddPublicMessageData(ChatGroupType type, PublicMessageObject data)
    {
        // Caps each group at HISTORY. With 50 stored, the oldest message at index 0 is removed
        // before the new one is appended, so the count stays at 50.
        if (chatData[type].Count >= HISTORY)
        {
            chatData[type].RemoveAt(0);
        }
        chatData[type].Add(data);
        GameLog.Log("add new message: " + type, data);
    }

    public List<PublicMessageObject> GetChatData(ChatGroupType type)
    {
        return chatData[type];
    }
}
