/*
 * Carries Facebook login values through ILoginParameter. The user name, password and access token
 * are fixed in the constructor and exposed read-only.
 */
using rot.net.datacenter;
namespace rot.main.login
{
    public class FacebookLoginParameter : ILoginParameter
    {
        private string userName;
        private string password;
        private string accessToken;

        public FacebookLoginParameter(string userName, string password, string accessToken)
        {
            this.userName = userName;
            this.password = password;
            this.accessToken = accessToken;
        }

        public string Password
        {
            get { return password; }
        }

        /// <summary>
        /// Always reports Facebook, so consumers of ILoginParameter can tell this parameter set
        /// apart.
        /// </summary>
        public LoginType Type
        {
            get { return LoginType.Facebook; }
        }

        public string UserName
        {
            get { return userName; }
        }

        public string AccessToken
        {
            get { return accessToken; }
        }
    }
}
