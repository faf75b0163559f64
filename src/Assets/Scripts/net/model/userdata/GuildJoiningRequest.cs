/*
 * Parses guild joining requests from ISFSObject data. The base class reads the request id, sender,
 * target guild and the status and read-status enums. One subclass adds the target guild's name,
 * icon, icon colour, slogan, level requirement and member count. The other adds the sender's
 * display name, avatar, experience, last login and online flag. Each subclass constructor runs the
 * base constructor first, so the shared keys are read before the extra ones.
 */
using Sfs2X.Entities.Data;

namespace Assets.Scripts.net.model.userdata
{
    public class GuildJoiningRequest : BaseGuildJoiningRequest
    {
        public string name;
        public int icon;
        public int iconColor;
        public string slogan;
		public int levelRequirement;
        public int memberCount;

        public GuildJoiningRequest()
        {
        }

        /// <summary>
        /// base(obj) fills the shared request fields before the guild fields are read.
        /// </summary>
        public GuildJoiningRequest(ISFSObject obj)
            : base(obj)
        {
            name = obj.GetUtfString("name");
            icon = obj.GetInt("icon");
            iconColor = obj.GetInt("iconColor");
            slogan = obj.GetUtfString("slogan");
            levelRequirement = obj.GetInt("levelRequirement");
            memberCount = obj.GetInt("memberCount");
        }
    }

    public class GuildJoiningRequestWithUserData : BaseGuildJoiningRequest
    {
        public string displayName;
        public string avatar;
        public string exp;
        public string lastLoginTimeInSeconds;
		public bool isOnline;

        public GuildJoiningRequestWithUserData()
        {
        }

        public GuildJoiningRequestWithUserData(ISFSObject obj)
            : base(obj)
        {
            displayName = obj.GetUtfString("displayName");
            avatar = obj.GetUtfString("avatar");
            exp = obj.GetUtfString("exp");
            lastLoginTimeInSeconds = obj.GetUtfString("lastLoginTimeInSeconds");
			isOnline = obj.GetBool("isOnline");
        }
    }

    public class BaseGuildJoiningRequest
    {
        public string requestId;
        public string senderUserId;
        public int toGuildId;
        public RequestStatus status;
        public ReadStatus readStatus;

        public BaseGuildJoiningRequest()
        {
        }

        public BaseGuildJoiningRequest(ISFSObject obj)
        {
            requestId = obj.GetUtfString("requestId");
            senderUserId = obj.GetUtfString("senderUserId");
            toGuildId = obj.GetInt("toGuildId");
            // Both enum casts are unchecked, so server values outside the named members are kept
            // as raw numbers.
            status = (RequestStatus) obj.GetInt("status");
            readStatus = (ReadStatus) obj.GetInt("readStatus");
        }
    }
}
