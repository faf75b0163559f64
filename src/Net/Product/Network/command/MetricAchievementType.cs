// Achievement metrics by the names the network commands send them with (their MetricAchievementID as int).
public static class MetricAchievementType
{
	public const int SEND_CLOVER = (int)rot.main.signals.MetricAchievementID.SendLuckyPointToAFriend;
}
