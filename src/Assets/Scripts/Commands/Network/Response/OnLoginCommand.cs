/*
 * Reacts to a successful server login. It hides the platform and sign-in popups, starts the config
 * download, requests the room list and clears the login wait.
 */
using drataTo.Utils.Core;
using rot.dataManager;
using rot.main.datamanager;
using rot.net;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;
using UnityEngine;

public class OnLoginCommand : Command
{
    [Inject]
    public User user { get; set; }

    [Inject]
    public ISFSObject data { get; set; }

    [Inject]
    public ROTConnector connector{ get; set; }

    [Inject]
    public SendDownloadConfigRequestSignal sendDownloadSignal { get; set; }

    [Inject]
    public WaitResponseManager WaitResponseManager { get; set; }

    [Inject]
    public SendRoomListSignal sendRoomListSignal { get; set; }

    public override void Execute()
    {
        DLog.Log("OnLoginCommand, user: " + user);

        Service.Get<SignalManager>().hideChoosePlatformPopupSignal.Dispatch();
        Service.Get<SignalManager>().showSignInPopupSignal.Dispatch(false);
        Service.Get<DownloadConfigManager>().StartDownloadConfig();

        sendRoomListSignal.Dispatch();
        // The login wait is cleared as soon as the server answers, before config or room data
        // arrive.
        WaitResponseManager.OnServerResponse(WaitResponseManager.LOGIN);

        BuildConfigTool buildConfigTool = ScriptableObjectData.buildConfigTool;

        // Lag monitoring starts only when the build config enables ping time, using its configured
        // ping interval and queue size.
        if (buildConfigTool.enablePingTime)
            connector.EnableLagMonitor(buildConfigTool.pingInterval, buildConfigTool.pingQueueSize);   
    }
}
