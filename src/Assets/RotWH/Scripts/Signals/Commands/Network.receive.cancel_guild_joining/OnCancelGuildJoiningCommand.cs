/*
 * Handles the reply to cancelling a guild join request. It logs the packet and the id the server
 * reports as cancelled, removes that request from the player's guild data, and dispatches the id
 * so views can drop it.
 */
using Assets.Scripts.net;
using Assets.Scripts.net.model.userdata;
using LitJson2;
using drataTo.Utils.Core;
using rot.main.guild;
using rot.net;
using rot.net.model.send;
using rot.utils;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;
using System;

namespace rot.command.Network.receive
{
    public class OnCancelGuildJoiningCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public UpdateGuildJoiningRequestSignal updateGuildJoiningRequestSignal { get; set; }
 
        public override void Execute()
        {
            GameLog.NetworkPacketLog("cancel guild joining", obj);

            String requestId = obj.GetUtfString("canceledRequestId");

            GameLog.Log("cancel guild joining request " + requestId, false);

            // The id comes from the reply rather than a cached request, so the server decides
            // which request is removed.
            Service.Get<UserData>().userGuildData.RemoveRequest(requestId);
            updateGuildJoiningRequestSignal.Dispatch(requestId);
        }
    }
}
