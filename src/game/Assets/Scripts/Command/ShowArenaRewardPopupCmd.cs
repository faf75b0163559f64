using strange.extensions.command.impl;

// The arena's rewards by rank (the rules popup lists them with the rules).
public class ShowArenaRewardPopupCmd : BaseShowPopupCmd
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
