/*
 * Marks a mining defense record as read. The record id is stored in CacheServerRequestData, which
 * is fetched through Service.Get rather than injected, and is then sent.
 */
using UnityEngine;
using strange.extensions.command.impl;
using rot.net;
using drataTo.Core.Code.Utils;
using drataTo.Utils.Core;

namespace rot.command.Network.send
{
	public class SendMiningReadDefenseRecordCommand : Command
	{
		[Inject]
		public int recordId { get;set;}

		[Inject]
		public rot.net.ROTConnector connector { get;set;}
		
		public override void Execute ()
		{
            Service.Get<CacheServerRequestData>().miningReadRecordId = recordId;
			connector.SendMiningReadDefenseRecordRequest(recordId);
		}
	}
}
