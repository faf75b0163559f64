/*
 * Guild creation request sent under GUILD_CREATE. It extends the base payload with the name, icon,
 * icon color, an optional slogan, the level requirement and the privacy setting.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;
using Assets.Scripts.net.model.userdata;

namespace rot.net.model.send {
	public class SendGuildCreate : BaseReq {
		string name;
		int icon;
		int iconColor;
		string slogan;
		int levelRequirement;
		GuildPrivacy privacy;
		
		public SendGuildCreate(string name, int icon, int iconColor, string slogan, int levelRequirement, GuildPrivacy privacy) : base(CmdId.GUILD_CREATE.ToString()) {
			this.name = name;
			this.icon = icon;
			this.iconColor = iconColor;
			this.slogan = slogan;
			this.levelRequirement = levelRequirement;
			this.privacy = privacy;
		}
		
		public override ISFSObject GetParams() {
			ISFSObject param = base.GetParams();
			param.PutUtfString("name", name);
			param.PutInt("icon", icon);
			param.PutInt("iconColor", iconColor);
			// A null slogan leaves the key out entirely instead of sending an empty string.
			if(slogan != null) {
				param.PutUtfString("slogan", slogan);
			}
			param.PutInt("levelRequirement", levelRequirement);
			// Privacy is sent as the enum member's name, not as its numeric value.
			param.PutUtfString("privacy", privacy.ToString());
			return param;
		}
	}
}
