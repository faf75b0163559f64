/*
 * Starts analytics by passing the injected initialization data to the injected analytics wrapper's
 * Init.
 */
using rot.net;
using strange.extensions.command.impl;

namespace rot.command.Network.send
{
    public class InitAnalyticsServiceCommand : Command
    {
        [Inject]
        public AnalyticsInitData analyticsInitData { get; set; }

        [Inject]
        public AnalyticsWrapper aw { get; set; }

        public override void Execute()
        {
            aw.Init(analyticsInitData);
        }
    }
}
