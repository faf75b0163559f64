// A step of an achievement's metric (a MetricAchievementID as int) to send: how much the metric grew.
public class MetricAchievementSendingData
{
	public int metricId;
	public int value;

	public MetricAchievementSendingData(int metricId, int value)
	{
		this.metricId = metricId;
		this.value = value;
	}
}
