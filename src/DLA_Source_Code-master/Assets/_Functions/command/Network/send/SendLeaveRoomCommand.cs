/*
 * Sends a leave-room request for the injected room id. When that id is null, it logs an error and
 * sends nothing.
 */
using UnityEngine;
using rot.net;

using strange.extensions.command.impl;

namespace Assets.Scripts.command.Network.send
{
    public class SendLeaveRoomCommand : Command
    {
        [Inject]
        public string roomToLeave { get; set; }

        [Inject]
        public ROTConnector connector { get; set; }

        public override void Execute ()
        {
            // Only null stops the request; an empty string is still sent.
            if(roomToLeave == null)
            {
                DLog.LogError("room to leave cannot be null");
                return;
            }

            connector.SendLeaveRoomRequest(roomToLeave);
        }
    }
}
