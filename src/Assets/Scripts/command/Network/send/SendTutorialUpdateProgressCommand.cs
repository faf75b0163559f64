/*
 * Command that forwards the injected tutorial step number unchanged to ROTConnector's tutorial
 * update-progress request.
 */
using rot.net;

namespace rot.command.Network.send
{
    public class SendTutorialUpdateProgressCommand : strange.extensions.command.impl.Command
    {

        [Inject]
        public int step { get; set; }

        [Inject]
        public ROTConnector connector { set; get; }

        public override void Execute()
        {
            connector.SendTutorialUpdateProgressRequest(step);
        }
    }
}
