/*
 * Receives an injected token string and a connector, but its Execute body is empty, so running it
 * sends no request.
 */
using rot.net;
using strange.extensions.command.impl;
using drataTo.Core.Code.Log;

namespace Assets.Scripts.command.Network.send
{
    public class SendReadSimplifiedUserDataOutgameCommand : Command
    {
        [Inject]
        public string token { get;set; }
        
        [Inject]
        public ROTConnector connector { get; set;}

        public override void Execute ()
        {
        }
    }
}
