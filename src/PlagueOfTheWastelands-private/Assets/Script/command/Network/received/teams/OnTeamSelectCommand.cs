/*
 * Receives the team selection reply and takes no action on it.
 */
using drataTo.Utils;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;
using UnityEngine;

public class OnTeamSelectCommand : Command
{
    public override void Execute()
    {
    }
}
