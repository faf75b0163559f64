/*
 * Replaces the registered CrusadeData service with one parsed from the whole reset reply, then
 * tells the crusade map to redraw.
 */
using strange.extensions.command.impl;
using Sfs2X.Entities.Data;
using rot.net;
using drataTo.Utils.Core;
using strange.extensions.signal.impl;
using rot.main.signals;

namespace rot.command.Network.receive
{
    public class OnResetCrusadeCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public RefreshCrusadeMapSignal refreshMapSignal { get; set; }

        public override void Execute()
        {
            CrusadeData crusadeData = LitJson2.JsonMapper.ToObject<CrusadeData>(ISFSObjectSerializer.ToJson(obj));
            GameLog.NetworkPacketLog(CmdId.RESET_CRUSADE.ToString(), obj);
            // The old instance is unset before the new one is set, so later Service.Get calls
            // return the reset data.
            Service.Unset<CrusadeData>();
            Service.Set<CrusadeData>(crusadeData);
            refreshMapSignal.Dispatch(true);
        }
    }
}
