/*
 * Holds one guild member's profile as read from an ISFSObject: user id, display name, avatar, and
 * experience and last login kept as strings, plus an online flag. The parameterless constructor
 * leaves every field at its default.
 */
using Sfs2X.Entities.Data;

namespace Assets.Scripts.net.model.userdata
{
    public class GuildMemberData
    {
        public string userId;
        public string displayName;
        public string avatar;
        public string exp;
        public string lastLoginTimeInSeconds;
		public bool isOnline;

        public GuildMemberData()
        {
        }

        public GuildMemberData(ISFSObject obj)
        {
            userId = obj.GetUtfString("userId");
            displayName = obj.GetUtfString("displayName");
            avatar = obj.GetUtfString("avatar");
            exp = obj.GetUtfString("exp");
            lastLoginTimeInSeconds = obj.GetUtfString("lastLoginTimeInSeconds");
			isOnline = obj.GetBool("isOnline");
        }
    }
}
