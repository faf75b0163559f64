/*
 * Applies a successful socket gem removal. It reads the equipment id, socket gem id and socket
 * index from the reply's short keys and logs them. It then detaches the gem from the equipment in
 * UserCollectData and fires the success signal.
 */
using strange.extensions.command.impl;
using rot.net;
using Sfs2X.Entities.Data;
using strange.extensions.signal.impl;
using rot.main.signals;
using drataTo.Utils.Core;
using rot.main.datamanager;

namespace rot.command.Network.receive
{
    public class OnRemoveSocketGemFromEquipmentCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public OnRemoveSocketGemSuccessSignal onRemoveSocketGemSuccessSignal { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog("[raw] RemoveSocketGemFromEquipment", obj);
            int equipmentCollectedId = obj.GetInt("eci");
            int socketGemCollectedId = obj.GetInt("sgci");
            int socketIndex = obj.GetInt("si");

            GameLog.Log("eci " + equipmentCollectedId + " sgci " + socketGemCollectedId + " si " + socketIndex);

            UserCollectData collection = Service.Get<UserCollectData>();
            collection.RemoveGemFromEquipment(equipmentCollectedId, socketGemCollectedId);
            // The success signal fires only after the collection has changed, so listeners read
            // the updated data.
            onRemoveSocketGemSuccessSignal.Dispatch();
        }
    }
}
