/*
 * Multiple-raid command that logs the requested count, stores the whole
 * SendUsingMultipleRaidTicketObject in CacheServerRequestData through SetRaidRequest, and then
 * sends the same object through ROTConnector.
 */
using rot.net;
using UnityEngine;

namespace Assets.Scripts.command.Network.send
{
    public class SendUseMultipleRaidTicketCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public SendUsingMultipleRaidTicketObject obj { set; get; }

        [Inject]
        public CacheServerRequestData CacheServerRequestData { set; get; }

        [Inject]
        public ROTConnector connector { set; get; }

        public override void Execute()
        {
            DLog.Log("Send using multiple raid: " + obj.count);

            this.CacheServerRequestData.SetRaidRequest(obj);

            connector.SendUsingMultipleRaidTicketRequest(obj);
        }
    }
}
