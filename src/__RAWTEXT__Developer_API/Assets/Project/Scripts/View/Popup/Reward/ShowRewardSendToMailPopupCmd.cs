// Tells that rewards went to the mail box: shows them with their sound, and runs the caller's close action.
using rot.command;

public class ShowRewardSendToMailPopupCmd : BaseShowPopupCmd
{
	[Inject]
	public RewardSendToMailParameter parameter { get; set; }

	public override void Execute()
	{
		RewardSendToMailPopup popup = GetInstance<RewardSendToMailPopup>();
		if (parameter.sfx != UISfx.NONE)
		{
			SoundManager.Get().PlaySfx(parameter.sfx);
		}
		popup.Show(parameter.gifts, parameter.onClose);
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/RewardSendToMailPopup";
	}

	protected override string GetInjectName()
	{
		return string.Empty;
	}
}
