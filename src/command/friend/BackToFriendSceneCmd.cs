/*
 * Goes back to the friend screen by calling GoToTakenPlaceManager.OnClick with the FRIEND
 * destination and null as the second argument.
 */
using rot.command;
using rot.main.datamanager;

using drataTo.Utils.Core;

using strange.extensions.command.impl;
using strange.extensions.context.api;
using strange.extensions.signal.impl;

public class BackToFriendSceneCmd : Command {
    public BackToFriendSceneCmd()
    {

    }

    public override void Execute()
    {
        Service.Get<GoToTakenPlaceManager>().OnClick(GoToTakenPlaceManager.FRIEND, null);           
    }
}
