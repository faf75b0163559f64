// Shows the guild flag chooser with the flag now chosen.

namespace rot.main.guild
{
	public class ShowChooseGuildFlagPopupCmd : BaseShowPopupCmd
	{
		[Inject]
		public int flagId { get; set; }

		public override void Execute()
		{
			ChooseGuildFlagPopup popup = GetInstance<ChooseGuildFlagPopup>();
			popup.Show(flagId);
		}

		protected override string GetAssetPath()
		{
			return "GUIPrefabs/Guild/ChooseGuildFlagPopup";
		}

		protected override string GetInjectName()
		{
			return "ChooseGuildFlagPopup";
		}
	}
}
