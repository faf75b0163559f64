using System;

namespace rot.main.login {
    public enum LoginType {
        Guest,
        Facebook,
        Google,
        Yoyo,
    }

    public interface ILogin {

        void Init(Action callback);

        void Authenticate(Action<bool> callback);

        string GetToken();

        void Logout();
    }
}
