/*
 * Declares two enums for VIP points: modes Scenario to Gem, and difficulties Casual to Legendary.
 */
namespace rot.config {
    public enum VipPointByModeType {
        Scenario,
        EliteScenario,
        Arena,
        Tower,
        Gem
    }

    public enum VipPointByModeDifficulty {
        Casual,
        Advanced,
        Legendary
    }
}
