/*
 * Writes to the debug log which user entered which room; nothing else happens on this event.
 */
using drataTo.Utils.Core;
using Sfs2X.Entities;
using strange.extensions.command.impl;
using UnityEngine;

public class OnUserEnterRoomCommand : Command
{
    [Inject]
    public Room room { get; set; }

    [Inject]
    public User user { get; set; }

    public override void Execute()
    {
        DLog.Log("OnUserEnterRoomCommand, user " + user +  " joins room " + room);
    }
}
