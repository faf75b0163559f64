/*
 * Delivers an incoming public chat message. The packet's fields are copied into a
 * PublicMessageObject and stored under the chat group derived from the room name. The message is
 * then either raised as a notification or pushed straight into the chat popup.
 */
using UnityEngine;
using drataTo.Utils.Core;
using drataTo.Utils.Core.Context;
using Sfs2X.Entities.Data;
using rot.main.dungeonmanager.gamerule;

namespace rot.command.Network.receive
{
    public class OnPublicMessageCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        public OnPublicMessageCommand()
        {
        }

        public override void Execute()
        {
            string message = obj.GetUtfString("message");
            string senderUserId = obj.GetUtfString("senderUserId");
            string senderDisplayName = obj.GetUtfString("senderDisplayName");
			string roomName = obj.GetUtfString ("roomName");
            ISFSObject bundle = obj.GetSFSObject("bundle");

			PublicMessageObject pub = new PublicMessageObject ();
			pub.message = message;
			pub.senderUserId = senderUserId;
			pub.senderDisplayName = senderDisplayName;
			pub.roomName = roomName;

			ChatGroupType type = ChatUtils.GetType (roomName);
			Service.Get<ChatDataManager> ().AddPublicMessageData (type, pub);

			GameObject assignedPopup = Service.Get<GameStaticData> ().GetCachePopup (typeof(ChatPopup));
			// The popup is updated directly only when it is cached and active. When it is missing
			// or hidden, the message goes to the notification system instead.
			if (assignedPopup == null || !NGUITools.GetActive(assignedPopup)) {
				Service.Get<NotificationSystemManager> ().NotifyChat (pub);
			} else {
				assignedPopup.GetComponent<ChatPopup> ().UpdateMessage (pub);
			}

        }
    }
}
