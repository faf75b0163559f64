/*
 * Reads themeId from the packet and switches the user's theme to it.
 */
using drataTo.Utils;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;
using UnityEngine;

public class OnSwitchThemeCommand : Command
{
    public override void Execute()
    {
        int themeId = this.data.GetInt("themeId");
        Core.Service.Get<UserData>().SwitchTheme(themeId);
    }

    [Inject]
    public ISFSObject data { get; set; }
}
