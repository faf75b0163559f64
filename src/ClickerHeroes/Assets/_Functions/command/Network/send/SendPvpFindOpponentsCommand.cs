using rot.net;

using strange.extensions.command.impl;

namespace rot.command.Network.send
{
    // The arena asks the server for opponents (PVP_FIND_OPPONENTS); OnPvpFindOpponentsCommand keeps the answer.
    public class SendPvpFindOpponentsCommand : Command
    {
        [Inject]
        public ROTConnector connector { get; set;}

        public override void Execute ()
        {
            this.connector.SendPvpFindOpponentRequest();
        }
    }
}
