/*
 * Read-only login inputs: the login type plus a user name, a password and an access token.
 */
namespace rot.main.login {
    public interface ILoginParameter {
        LoginType Type { get; }
        string UserName { get; }
        string Password { get; }
        string AccessToken { get; }
    }
}
