/*
 * Replaces the client's hopscotch map state when the server resets it. The "hopscotchxData"
 * sub-object is serialized to JSON and mapped onto HopscotchxData, so field names in the reply
 * must match that class for values to carry over. The result is handed to the data manager in one
 * update. Failures show the status code's localized text.
 */
using core.drataTo.GameData;
using core.drataTo.Network;
using LitJson2;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnHopscotchResetMapCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog("[raw] HopscotchResetMap", obj);
            rot.net.HopscotchxData data = JsonMapper.ToObject<rot.net.HopscotchxData>(ISFSObjectSerializer.ToJson(obj.GetSFSObject("hopscotchxData")));
            GameLog.Log("hopscotchx data", data);
            drataTo.Utils.Core.Service.Get<rot.main.hopscotchX.HopscotchXDataManager>().UpdateNewData(data);
        }
    }

    public class OnHopscotchResetMapStatusCommand : Command
    {
        [Inject]
        public RecNotifyApiStatus status { get; set; }

        public override void Execute()
        {
            GameLog.NetworkApiStatusLog(status);
            drataTo.Utils.Core.Service.Get<rot.main.datamanager.SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(Localization.Get(status.statusCode.ToString()), LocalizationText.OK));
        }
    }
}
