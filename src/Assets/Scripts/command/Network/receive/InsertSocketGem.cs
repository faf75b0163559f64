/*
 * Applies a socket gem insertion confirmed by the server and reports failures. The success path
 * reads the equipment id, gem id and socket index under the keys "eci", "sgci" and "si", logs
 * them, and stores the gem on the equipment in the user's collection. It signals success only
 * after that, so listeners see the updated data. The failure path formats the localized status
 * text with the reply's extra data and shows it.
 */
using core.drataTo.GameData;
using core.drataTo.Network;
using rot.main.signals;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnInsertSocketGemToEquipmentCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public OnInsertSocketGemSuccessSignal onInsertSocketGemSuccessSignal { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog("[raw] InsertSocketGemToEquipment", obj);
            int equipmentCollectedId = obj.GetInt("eci");
            int socketGemCollectedId = obj.GetInt("sgci");
            int socketIndex = obj.GetInt("si");
            GameLog.Log("equipment collected id " + equipmentCollectedId);
            GameLog.Log("socket gem collected id " + socketGemCollectedId);
            GameLog.Log("socket index " + socketIndex);
            drataTo.Utils.Core.Service.Get<UserCollectData>().AddGemToEquipment(equipmentCollectedId, socketGemCollectedId, socketIndex);
            onInsertSocketGemSuccessSignal.Dispatch();
        }
    }

    public class OnInsertSocketGemToEquipmentStatusCommand : Command
    {
        [Inject]
        public RecNotifyApiStatus status { get; set; }


        public override void Execute()
        {
            GameLog.NetworkApiStatusLog(status);
            string message = string.Format(Localization.Get(status.statusCode.ToString()), status.additionalData);
            drataTo.Utils.Core.Service.Get<rot.main.datamanager.SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(message, LocalizationText.OK_UPCASE));
        }
    }
}
