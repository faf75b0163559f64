/*
 * Maps the whole packet through JSON into CrusadeData and registers it as the CrusadeData service,
 * replacing any earlier registration.
 */
using Sfs2X.Entities.Data;
using rot.net.model;
using Logger;
using LitJson2;
using drataTo.Utils.Core;
using rot.net;

namespace rot.command.Network.receive
{
    public class OnNotifyNewCrusadeNodesCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog("[raw] notify new crusade nodes", obj);
            CrusadeData crusadeData = JsonMapper.ToObject<CrusadeData>(ISFSObjectSerializer.ToJson(obj));
            GameLog.Log("crusade data", crusadeData);
            UnSet<CrusadeData>();
            Service.Set<CrusadeData>(crusadeData);
        }

        /// <summary>
        /// Clears an existing registration for T so Set can run afterwards. It does nothing when no
        /// instance of T is registered.
        /// </summary>
        void UnSet<T>()
        {
            if (Service.IsSet<T>()) {
                Service.Unset<T>();
            }
        }
    }
}
