/*
 * Stores the server's scenario clear data in the cached event data. The nested scenarioClearData
 * object is turned into JSON and mapped onto ScenarioClearData with LitJson's JsonMapper.
 */
using UnityEngine;

using drataTo.Utils.Core;
using drataTo.Utils.Core.Context;
using Sfs2X.Entities.Data;
using Assets.Scripts.Common.Utils;
using rot.main.dungeonmanager.gamerule;
using rot.utils;
using rot.config;
using rot.net;
using rot.net.model.receive;
using LitJson2;
using Assets.Scripts.net.model.userdata;

namespace rot.command.Network.receive
{
    public class OnNotifyScenarioClearDataCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        public OnNotifyScenarioClearDataCommand()
        {
        }

        public override void Execute()
        {
			GameLog.NetworkPacketLog("notify scenario clear data", obj);

			// Going through JSON lets JsonMapper fill members by name, so ScenarioClearData's
			// member names must match the packet's keys.
			ScenarioClearData data = JsonMapper.ToObject<ScenarioClearData>(ISFSObjectSerializer.ToJson(obj.GetSFSObject ("scenarioClearData")));
			Service.Get<UserData> ().eventData.scenarioClearData = data;

			GameLog.Log ("notify scenario clear data",data);
		}

    }
}
