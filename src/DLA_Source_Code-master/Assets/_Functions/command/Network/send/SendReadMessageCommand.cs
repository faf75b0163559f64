/*
 * Marks a message as read: the message id is cached through SetReadMessageRequest on the injected
 * CacheServerRequestData, and then the connector sends it.
 */
using rot.net;
using rot.net.model.send;
using drataTo.Core.Code.Utils;
using drataTo.Utils.Core;

using strange.extensions.command.impl;

namespace rot.command.Network.send
{
	public class SendReadMessageCommand : Command
	{
		 
		[Inject]
		public int messageId { get; set; }

		[Inject]
		public ROTConnector connector { get; set; }
		[Inject]
		public CacheServerRequestData cacheServerRequest { get;set; }

		public override void Execute ()
		{
			cacheServerRequest.SetReadMessageRequest(messageId);
			connector.SendReadMessageRequest(messageId);
		}
	}
}
