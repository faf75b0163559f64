/*
 * Opens the game server connection: it logs the injected server name and port, marks the LOGIN
 * request as pending with WaitResponseManager, then asks ROTConnector to connect.
 */
using UnityEngine;
using strange.extensions.command.impl;
using rot.net;
using Consts;
using rot.main.datamanager;

public class InitNetworkConnectionCmd :Command
{
	public InitNetworkConnectionCmd()
	{
        
    }

    [Inject]
    public string serverName { get; set; }

    [Inject]
    public int port { get; set; }

    [Inject]
    public ROTConnector connector { get; set; }

    [Inject]
    public NetworkEventListener networkEventListener { get; set; }

    [Inject]
    public WaitResponseManager WaitResponseManager { get; set; }

    public override void Execute()
    {

        GameLog.Log("Connect " + serverName + "  " + port);

        // The wait is registered before Connect is called; this command never calls
        // OnServerResponse for it.
        WaitResponseManager.OnSendRequest(WaitResponseManager.LOGIN);
        connector.Connect(serverName, port);
    }
}
