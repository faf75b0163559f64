/*
 * Logs the user out through LoginDataManager, then disconnects the server connector only when it
 * reports being connected.
 */
using drataTo.Utils.Core;
using drataTo.Utils.Debug;
using rot.main.datamanager;
using strange.extensions.command.impl;
using UnityEngine;

public class LogoutCmd : Command
{
    public override void Execute()
    {
        Service.Get<LoginDataManager>().Logout();

        var connector = Utils.GetRotConnector();
        if (connector.IsConnected())
            connector.Disconect();
    }
}
