/*
 * Sources of user data; Undefined is last, at 2, not 0.
 */
namespace rot.net {
    public enum UserDataSource {
        Guest,
        SocialNetwork,
        Undefined
    }
}
