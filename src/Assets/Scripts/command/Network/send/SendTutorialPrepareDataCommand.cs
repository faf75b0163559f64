/*
 * Tutorial step command that logs the step, dispatches the block-input popup signal with an empty
 * EventDelegate, and then sends the step to ROTConnector's tutorial prepare-data request.
 */
using rot.net;
using rot.main.datamanager;
using rot;
using drataTo.Utils.Core;

namespace rot.command.Network.send
{
    public class SendTutorialPrepareDataCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public int step { get; set; }

        [Inject]
        public ROTConnector connector { set; get; }

        public override void Execute()
        {
            GameLog.Log("Tutorial Prepare data: " + step);

            Service.Get<SignalManager>().showBlockInputPopupSignal.Dispatch(new EventDelegate());

            connector.SendTutorialPrepareDataRequest(step);
        }
    }
}
