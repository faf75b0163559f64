/*
 * Single-method contract for receiving an access token string.
 */
namespace rot.net {
    public interface SocialToken {
        void setAccessToken(string token);
    }
}
