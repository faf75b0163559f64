namespace rot.net
{
	// The analytics set-up the server hands out in the user variable "AnalyticsInitData"
	public class AnalyticsInitData
	{
		public string gaTrackingId;
		public string uaTrackingId;
		public string groupName;
	}
}
