using rot.net;
using rot.net.model.send;

namespace Assets.Scripts.command.Network.send
{
    /// <summary>
    /// Forwards the injected guild notice model to the connector as it is.
    /// </summary>
    public class SendWriteGuildNoticeCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public SendWriteGuildNotice send { set; get; }

        [Inject]
        public ROTConnector connector { set; get; }

        public override void Execute()
        {
            connector.SendWriteGuildNoticeRequest(send);
        }
    }
}
