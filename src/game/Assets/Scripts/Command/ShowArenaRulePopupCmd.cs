using strange.extensions.command.impl;

// The arena's rules and daily rewards.
public class ShowArenaRulePopupCmd : BaseShowPopupCmd
{
	public override void Execute()
	{
		ArenaRulePopup popup = GetInstance<ArenaRulePopup>();
		popup.Show();
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Arena/ArenaRulePopup";
	}

	protected override string GetInjectName()
	{
		return "ArenaRulePopup";
	}
}
