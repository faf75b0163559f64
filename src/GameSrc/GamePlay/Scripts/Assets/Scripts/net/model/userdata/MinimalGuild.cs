/*
 * Light guild summary read field by field from a SmartFoxServer object, carrying members only as
 * user ids rather than full member records.
 */
using Sfs2X.Entities.Data;

namespace Assets.Scripts.net.model.userdata
{
	public class MinimalGuild
	{
		public int id;
		public string name;
		public int icon;
		public int iconColor;
		public string slogan;
		public string notice;
		public int levelRequirement;
		public GuildPrivacy privacy;
		public string guildMasterUserId;
		public string[] guildMembersUserId;

		public MinimalGuild() {}

		public MinimalGuild(ISFSObject obj)
		{
			id = obj.GetInt("id");
			name = obj.GetUtfString("name");
			icon = obj.GetInt("icon");
			iconColor = obj.GetInt("iconColor");
			slogan = obj.GetUtfString("slogan");
			notice = obj.GetUtfString("notice");
			levelRequirement = obj.GetInt("levelRequirement");
			// privacy arrives as an integer and is cast to GuildPrivacy without a check, so an
			// out-of-range number becomes an unnamed enum value.
			privacy = (GuildPrivacy)obj.GetInt("privacy");
			guildMasterUserId = obj.GetUtfString("guildMasterUserId");
			guildMembersUserId = obj.GetUtfStringArray("guildMembersUserId");
		}
	}
}
