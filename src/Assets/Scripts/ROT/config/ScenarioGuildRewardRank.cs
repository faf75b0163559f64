/*
 * Reward tiers for the top three ranks, with Others at 3 covering the rest.
 */
namespace rot.config {
	public enum ScenarioGuildRewardRank {
		First,
		Second,
		Third,
		Others
	}
}
