/*
 * Chest states LOCK, UNLOCK and CLAIMED, valued 0 to 2 in that order.
 */
namespace rot.main.starchest {
    public enum StarChestStatus {
        LOCK,
        UNLOCK,
        CLAIMED
    }
}
