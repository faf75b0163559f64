/*
 * Forwards the injected SendRandomCouponSampling payload unchanged to the connector's
 * SendRandomCouponSamplingRequest, with no caching.
 */
using rot.net;
using strange.extensions.command.impl;
using rot.net.model.send;

namespace Assets.Scripts.command.Network.send
{
	public class SendRandomCouponSamplingCommand : Command
	{
		[Inject]
		public SendRandomCouponSampling send { get; set;}
		
		[Inject]
		public ROTConnector connector  { get; set;}
		
		public override void Execute ()
		{
			this.connector.SendRandomCouponSamplingRequest(this.send);
		}
	}
}
