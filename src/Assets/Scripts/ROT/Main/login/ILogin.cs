using System;

namespace rot.main.login {
    public enum LoginType {
        Guest,
        Facebook,
        Google,
        Yoyo,
        // an account linked to no social network (only the device's guest login)
        Default,
    }

    public interface ILogin {

        void Init(Action callback);

        /// <summary>
        /// The result arrives through the callback's bool, not through a return value.
        /// </summary>
        void Authenticate(Action<bool> callback);

        string GetToken();

        void Logout();
    }
}
