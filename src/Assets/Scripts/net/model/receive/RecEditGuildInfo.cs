/*
 * Reply with a guild's edited settings: level requirement, icon, privacy, slogan and icon color.
 * The SFS constructor reads each of them by key, while the parameterless constructor leaves them
 * all at their defaults.
 */
using System;
using Assets.Scripts.net.model.userdata;

namespace rot.net.model.receive
{
    public class RecEditGuildInfo : BaseRecModel
    {
		public int levelRequirement;
        public int icon;
        public GuildPrivacy privacy;
        public String slogan;
        public int iconColor;

        public RecEditGuildInfo()
        {
        }

        public RecEditGuildInfo(Sfs2X.Entities.Data.ISFSObject param) : base(param)
        {
            this.levelRequirement = param.GetInt("levelRequirement");
            this.icon = param.GetInt("icon");
            // The int is cast straight to GuildPrivacy; C# does not check the value, so a number
            // with no matching member is kept as is.
            this.privacy = (GuildPrivacy)param.GetInt("privacy");
            this.slogan = param.GetUtfString("slogan");
            this.iconColor = param.GetInt("iconColor");
        }
    }
}
