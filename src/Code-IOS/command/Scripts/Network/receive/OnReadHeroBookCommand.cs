/*
 * Logs the raw packet of a read hero book response, tagged with the name of READ_HERO_BOOK; no
 * state changes.
 */
using drataTo.Utils.Core.Context;
using Sfs2X.Entities.Data;
using rot.net.model.receive;
using rot.main.signals;
using rot.utils;
using rot.config;

namespace rot.command.Network.receive
{
    public class OnReadHeroBookCommand : strange.extensions.command.impl.Command
    {
		[Inject]
		public ISFSObject obj { get; set; }

		public OnReadHeroBookCommand()
        {
        }

        public override void Execute()
        {
			GameLog.NetworkPacketLog (CmdId.READ_HERO_BOOK.ToString (), obj);
        }

    }
}
