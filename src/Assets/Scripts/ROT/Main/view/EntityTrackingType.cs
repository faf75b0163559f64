/*
 * Each member is a separate bit from 0x01 to 0x10, so several can be combined with bitwise OR.
 */
namespace rot.main.view {
    public enum EntityTrackingType {
        None = 0x01,
        HP = 0x02,
        Cooldown = 0x04,
        Exist = 0x08,
        LifeTime = 0x10
    }
}
