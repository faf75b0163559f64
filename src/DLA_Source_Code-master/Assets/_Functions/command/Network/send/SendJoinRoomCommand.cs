/*
 * Sends a join-room request that can also name a room to leave. Both names are read from an
 * injected string array.
 */
using UnityEngine;
using rot.net;

using strange.extensions.command.impl;

namespace Assets.Scripts.command.Network.send
{
    public class SendJoinRoomCommand : Command
    {
        const int ROOM_TO_JOIN = 0;
        const int ROOM_TO_LEAVE = 1;

        [Inject]
        public string [] param { get; set; }

        [Inject]
        public ROTConnector connector { get; set; }

        /// <summary>
        /// [0]string RoomIdToJoin [1]string roomIdToLeave
        /// </summary>
        public override void Execute()
        {
            // param needs at least two elements. A shorter array makes the second read throw
            // before the null check runs.
            string roomToJoin = param[ROOM_TO_JOIN];
            string roomToLeave = param[ROOM_TO_LEAVE];

            // Only the room to join is required; a null roomToLeave is passed on as it is.
            if (roomToJoin == null)
            {
                DLog.LogError("room to join cannot be null");
                return;
            }

            connector.SendJoinRoomRequest(roomToJoin, roomToLeave);
        }
    }
}
