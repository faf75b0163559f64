/*
 * StrangeIoC command that logs the injected user id and then asks ROTConnector to send a
 * read-user-detail-info request for that id.
 */
using rot.net;

namespace Assets.Scripts.command.Network.send
{
    public class SendReadUserDetailInfoCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public string userId { set; get; }

        [Inject]
        public ROTConnector connector { set; get; }

        public override void Execute()
        {
            GameLog.Log("Read userID: " + userId);


            connector.SendReadUserDetailInfoRequest(userId);
        }
    }
}
