/*
 * Request that edits guild settings under EDIT_GUILD_INFO. The level requirement, icon and icon
 * color are sent as ints, and privacy is sent as its enum name.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;
using Assets.Scripts.net.model.userdata;

namespace rot.net.model.send {
	public class SendEditGuildInfo : BaseReq {
		int levelRequirement;
		int icon;
		int iconColor;
		GuildPrivacy privacy;
		string slogan;
		
		public SendEditGuildInfo(int levelRequirement, int icon, int iconColor, GuildPrivacy privacy, string slogan) : base(CmdId.EDIT_GUILD_INFO.ToString()) {
			this.levelRequirement = levelRequirement;
			this.icon = icon;
			this.iconColor = iconColor;
			this.privacy = privacy;
			this.slogan = slogan;
		}
		
		public override ISFSObject GetParams() {
			ISFSObject param = base.GetParams();
			param.PutInt("levelRequirement", levelRequirement);
			param.PutInt("icon", icon);
			param.PutInt("iconColor", iconColor);
			param.PutUtfString("privacy", privacy.ToString());
			// Unlike guild creation, a null slogan is still sent here, as an empty string, so the
			// key is always present.
			param.PutUtfString("slogan", slogan == null ? string.Empty : slogan);
			return param;
		}
	}
}
