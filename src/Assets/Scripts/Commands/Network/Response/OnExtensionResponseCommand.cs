/*
 * Writes the command name of each server extension response to the debug log; no other response
 * handling happens in this command.
 */
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;
using UnityEngine;

public class OnExtensionResponseCommand : Command
{
    [Inject]
    public string cmd { get;  set; }

    [Inject]
    public int sourceRoom { get;  set; }

    [Inject]
    public ISFSObject param { get;  set; }

    [Inject]
    public long packetId { get; set; }

    public override void Execute()
    {
        DLog.Log("OnExtensionResponseCommand, cmd " + cmd);
    }
}
