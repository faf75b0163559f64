/*
 * Converts the whole packet through JSON into FreeKeyData and stores it as the event data's
 * free-key info. Any earlier value is replaced, not merged.
 */
using Sfs2X.Entities.Data;
using rot.net.model;
using rot.net;
using LitJson2;
using drataTo.Utils.Core;

namespace rot.command.Network.receive
{
    public class OnNotifyFreeKeyCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        public override void Execute()
        {
			GameLog.NetworkPacketLog("[raw] notify free key", obj);

			FreeKeyData freeKeyData = JsonMapper.ToObject<FreeKeyData>(ISFSObjectSerializer.ToJson(obj));
			GameLog.Log("free key data", freeKeyData);
            Service.Get<UserData>().eventData.freeKeyData = freeKeyData;
        }
    }
}
