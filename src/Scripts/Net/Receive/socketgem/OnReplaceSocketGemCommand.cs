/*
 * Applies a successful socket gem replacement and reports it. The reply's short keys give the
 * equipment id, the socket index, the id of the gem put in and the id of the gem taken out. The
 * new gem is placed in that socket in UserCollectData. The gem and equipment names are then looked
 * up for a localized success message in a popup, and a success signal follows.
 */
using strange.extensions.command.impl;
using rot.net;
using Sfs2X.Entities.Data;
using drataTo.Utils.Core;
using strange.extensions.signal.impl;
using rot.main.signals;
using rot.main.datamanager;

namespace rot.command.Network.receive
{
    public class OnReplaceSocketGemCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public OnReplaceSocketGemSuccessSignal onReplaceSocketGemSuccessSignal { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog("[raw] ReplaceSocketGem", obj);
            int equipmentCollectedId = obj.GetInt("eci");
            int socketIndex = obj.GetInt("si");
            int socketGemCollectedIdUsedForReplace = obj.GetInt("sgciutr");
            int socketGemCollectedid = obj.GetInt("sgcir");

            GameLog.Log("equipment collected id " + equipmentCollectedId);
            GameLog.Log("socket index " + socketIndex);
            GameLog.Log("socket gem collected id used to replace " + socketGemCollectedIdUsedForReplace);
            GameLog.Log("socket gem collected id replaced " + socketGemCollectedid);

            UserCollectData collection = Service.Get<UserCollectData>();
            // The new gem is written into the socket first; the lookups below then read the gem
            // and equipment records by their collected ids.
            collection.AddGemToEquipment(equipmentCollectedId, socketGemCollectedIdUsedForReplace, socketIndex);
            GemCollectData usedGem = collection.GetGemCollectData(socketGemCollectedIdUsedForReplace);
            GemCollectData removedGem = collection.GetGemCollectData(socketGemCollectedid);

            EquipmentCollectData equipment = collection.GetEquipmentCollectData(equipmentCollectedId);

            string usedGemName = Utils.GetSocketGemName(usedGem.ID);
            string removedGemName = Utils.GetSocketGemName(removedGem.ID);
            string equipmentName = Utils.GetEquipmentName(equipment.GetEquipmentData().GetConfigId());

            // The template gets four arguments in order: removed gem name, equipment name, removed
            // gem name again, then used gem name; where each appears depends on the localized
            // text.
            var parameter = new ErrorPopupParameter(string.Format(LocalizationText.REPLACE_GEM_SUCCESS_TEXT, removedGemName, equipmentName, removedGemName, usedGemName),
                                                    LocalizationText.OK_UPCASE);
            Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(parameter);

            onReplaceSocketGemSuccessSignal.Dispatch();
        }
    }
}
