/*
 * Creates a new PopupManager when run; the instance is not stored here.
 */
using strange.extensions.command.impl;

public class InitPopupBackManagerCmd : Command
{
    public InitPopupBackManagerCmd()
    {

    }

    public override void Execute()
    {
    	new PopupManager();
    }
}
