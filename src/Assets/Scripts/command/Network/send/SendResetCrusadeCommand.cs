/*
 * Parameterless command that writes a debug log line and then asks ROTConnector to send a crusade
 * reset request.
 */
using rot.net;
using UnityEngine;

namespace Assets.Scripts.command.Network.send
{
    public class SendResetCrusadeCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public ROTConnector connector { set; get; }

        public override void Execute()
        {
            DLog.Log("Send Reset Crusade");

            connector.SendResetCrusadeRequest();
        }
    }
}
