// Asks to confirm handing the guild to a member.

using Assets.Scripts.net.model.userdata;

namespace rot.main.guild
{
	public class ShowGuildPromoteMemberConfirmPopupCmd : BaseShowPopupCmd
	{
		[Inject]
		public GuildMemberData memberData { get; set; }

		public override void Execute()
		{
			GuildPromoteMemberConfirmPopup popup = GetInstance<GuildPromoteMemberConfirmPopup>();
			popup.Show(memberData);
		}

		protected override string GetAssetPath()
		{
			return "GUIPrefabs/Guild/GuildPromoteMemberConfirmPopup";
		}

		protected override string GetInjectName()
		{
			return "GuildPromoteMemberConfirmPopup";
		}
	}
}
