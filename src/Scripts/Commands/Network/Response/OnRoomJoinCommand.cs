/*
 * Writes each joined room to the debug log and does nothing else.
 */
using Sfs2X.Entities;
using strange.extensions.command.impl;
using UnityEngine;

public class OnRoomJoinCommand : Command
{
    [Inject]
    public Room room { get; set; }

    public override void Execute()
    {
        DLog.Log("OnRoomJoinCommand, room joined: " + room);
    }
}
