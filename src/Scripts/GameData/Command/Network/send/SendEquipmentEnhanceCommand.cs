/*
 * Shows the block input popup with an empty EventDelegate, then asks the connector to enhance the
 * collected equipment with the injected id.
 */
using strange.extensions.command.impl;
using rot.net;
using rot.ui;
using drataTo.Utils.Core;
using rot.config;
using rot.main.datamanager;

namespace Assets.Scripts.command.Network.send
{
	public class SendEquipmentEnhanceCommand : Command
	{
		[Inject]
		public int collectEquipmentId { get; set; }

		[Inject]
		public int[] materialCollectEquipmentIds { get; set; }

		[Inject]
		public ROTConnector connector { get; set;}
		
		public override void Execute ()
		{
			// The popup is dispatched before the send, so it is up while the request is pending.
			Service.Get<SignalManager>().showBlockInputPopupSignal.Dispatch(new EventDelegate());

			connector.SendEquipmentEnhanceRequest(collectEquipmentId);
		}
	}
}
