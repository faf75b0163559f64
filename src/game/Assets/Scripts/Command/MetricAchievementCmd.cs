using rot.net;
using strange.extensions.command.impl;

namespace rot.command
{
	// An achievement metric grew (a battle won, a clover sent ...): tell the server, which answers with the
	// achievements it moved (OnAchievementUpdateMetricCommand).
	public class MetricAchievementCmd : Command
	{
		[Inject]
		public MetricAchievementSendingData data { get; set; }

		[Inject]
		public ROTConnector connector { get; set; }

		public override void Execute()
		{
			if (data == null || data.value == 0)
			{
				return;
			}
			connector.SendAchievementUpdateMetricRequest(data.metricId, data.value);
		}
	}
}
