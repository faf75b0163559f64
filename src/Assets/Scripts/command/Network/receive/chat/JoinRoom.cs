/*
 * Tracks which chat rooms the local user is in when the server reports a room join. The joined
 * list lives in the connector's own user properties under "joinedRooms": the new room is added,
 * the room left is removed, and the list is written back. The current room for the new room's type
 * is then replaced. For NORMAL rooms a local message naming the channel is added, the room view is
 * refreshed and a preview is shown.
 */
using core.drataTo.GameData;
using core.drataTo.Network;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.signals;
using rot.net;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;
using System.Collections.Generic;

namespace rot.command.Network.receive
{
    public class OnJoinRoomCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public ROTConnector connector { get; set; }

        [Inject]
        public ShowChatPreviewSignal showChatPreviewSignal { get; set; }

        [Inject]
        public UpdateChatRoomSignal updateChatRoomSignal { get; set; }

        public override void Execute()
        {
            string newRoom = obj.GetUtfString("joinedRoomName");
            string oldRoom = obj.GetUtfString("leavedRoomName");
            List<string> rooms = null;
            object value = null;
            // A missing key or a null value leaves rooms null, and a new empty list is used
            // instead.
            connector.MySelfProperties().TryGetValue("joinedRooms", out value);
            if (value != null)
            {
                rooms = (List<string>)value;
            }
            if (rooms == null)
            {

                rooms = new List<string>();
            }
            rooms.Add(newRoom);
            // When no room was left, only the add happens; Remove drops only the first matching
            // name.
            if (oldRoom != null)
            {
                rooms.Remove(oldRoom);
            }
            connector.MySelfProperties()["joinedRooms"] = rooms;
            GameLog.NetworkPacketLog("Join room cmd", obj);
            GameLog.Log("joined rooms: ", connector.MySelfProperties()["joinedRooms"]);
            //If this is normal chat room, and when we join a new room, we left current room (when change to other guild)
            //send back the message to show our notify.
            ChatGroupType chatRoomType = ChatUtils.GetType(newRoom);
            // This write happens before IsSameRoomId reads the NORMAL entry below.
            Service.Get<ChatDataManager>().currentRoom[chatRoomType] = newRoom;
            if (chatRoomType == ChatGroupType.NORMAL && !IsSameRoomId(newRoom))
            {
                //Get current channelID to show.
                string[] arr = newRoom.Split(System.Convert.ToChar("."));
                // The channel id is the text after the last dot, e.g. "chat.normal.7" gives "7"; a
                // name with no dot yields the whole name.
                string id = arr[arr.Length - 1];
                PublicMessageObject publicMessage = new PublicMessageObject();
                publicMessage.message = "[FEF077]" + string.Format(LocalizationText.YOU_ENTERED_CHANNEL, id) + "[-]";
                publicMessage.publicMessagePreviewType = PublicMessagePreviewType.DISABLE;
                publicMessage.roomName = newRoom;
                Service.Get<ChatDataManager>().AddPublicMessageData(ChatGroupType.NORMAL, publicMessage);
                updateChatRoomSignal.Dispatch();
                showChatPreviewSignal.Dispatch(publicMessage);
            }
        }

        bool IsSameRoomId(string newRoomName)
        {
            string oldRoomName = Service.Get<ChatDataManager>().currentRoom[ChatGroupType.NORMAL];
            // Returns true when no NORMAL room is stored or the stored name differs from the given
            // one, and false only when they match.
            if (string.IsNullOrEmpty(oldRoomName))
            {
                return true;
            }
            return oldRoomName != newRoomName;
        }
    }

    public class OnJoinRoomStatusCommand : Command
    {
        [Inject]
        public RecNotifyApiStatus status { get; set; }

        public override void Execute()
        {
            Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(Localization.Get(status.statusCode.ToString()), LocalizationText.OK));
        }
    }
}
