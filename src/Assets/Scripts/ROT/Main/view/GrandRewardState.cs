/*
 * Reward progression states Done, CurReward and FutureReward, valued 0 to 2.
 */
namespace rot.main.view {
    public enum GrandRewardState {
        Done,
        CurReward,
        FutureReward
    }
}
