// The two lists of the achievement popup: the daily quests and the life-time ones (main quests).
public enum AchievementTabType
{
	Daily = 0,
	LifeTime = 1
}
