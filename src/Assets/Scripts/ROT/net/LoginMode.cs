/*
 * Two login modes: Guest at 0 and SocialNetwork at 1.
 */
namespace rot.net {
    public enum LoginMode {
        Guest,
        SocialNetwork
    }
}
