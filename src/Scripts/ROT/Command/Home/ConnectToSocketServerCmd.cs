/*
 * Command injected with a ROTConnector; running it performs no work.
 */
using strange.extensions.command.impl;
using rot.net;

namespace rot.command {
	public class ConnectToSocketServerCmd : Command {
		public ConnectToSocketServerCmd() { }

		[Inject]
		public ROTConnector connector { get; set;}

		public override void Execute() {
			
		}
	}
}
