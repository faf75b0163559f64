/*
 * Routes an analytics event by reflection: the injected TrackingData's Metric names a public
 * AnalyticsWrapper method, which is invoked with TrackingData.GetParams() as its arguments.
 */
using rot.net;
using rot.net.analytics;

namespace Assets.Scripts.command.Network.send
{
    public class SendTrackCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public TrackingData trackingData { set; get; }

        [Inject]
        public AnalyticsWrapper aw { set; get; }

        public override void Execute()
        {
            aw.GetType().GetMethod(trackingData.Metric).Invoke(aw, trackingData.GetParams());
        }

    }
}
