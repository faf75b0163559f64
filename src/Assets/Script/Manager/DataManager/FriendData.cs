/*
 * Friend display fields with login time as a string, usable wherever WrapContentData is expected.
 */
namespace rot.main.datamanager
{
    public class FriendData : WrapContentData
    {
        public string displayName;
        public string avatar;
        public string userId;
        public string lastLoginTimeInSeconds;

        public FriendData()
        {
        }
    }
}
