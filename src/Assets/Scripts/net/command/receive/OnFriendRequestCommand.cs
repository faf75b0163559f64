/*
 * Command for an incoming friend-request packet; it holds the injected payload object and its
 * Execute body is empty.
 */
using rot.main.datamanager;
using Sfs2X.Entities.Data;

namespace rot.command.Network.receive
{
    public class OnFriendRequestCommand : strange.extensions.command.impl.Command
	{
        [Inject]
        public ISFSObject obj { get; set; }
		
		public override void Execute ()
		{
		}
	}
}
