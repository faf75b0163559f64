/*
 * Removes the room named in "leavedRoom" from the joinedRooms list stored in the connector's own
 * user properties.
 */
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;
using System.Collections.Generic;
using UnityEngine;

namespace rot.command.Network.receive
{
    public class OnLeaveRoomCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }
        [Inject]
        public net.ROTConnector connector { get; set; }

        public override void Execute()
        {
            string roomLabel = obj.GetUtfString("leavedRoom");
            List<string> joinedRooms = null;
            object roomsProperty = null;
            connector.MySelfProperties().TryGetValue("joinedRooms", out roomsProperty);
            // When the property is missing there is nothing to change; otherwise the list is
            // edited in place, and Remove does nothing if the label is absent.
            if (roomsProperty != null)
            {
                joinedRooms = (List<string>)roomsProperty;
                joinedRooms.Remove(roomLabel);
            }
        }
    }
}
